/*
 * Named byte codes for cell border styles, the input that EdgeStyle turns into CSS keywords.
 */
using System;
using com.miletra.io;

namespace com.miletra.grid
{
    /// <summary>
    /// Auto has no initializer and so is 0, which EdgeStyle renders as solid, like Single. Thick
    /// (7) and every code from Double (10) through StrongDot (15) become double. SingleDashDot,
    /// SingleDashDotDot, ThickDash and ThickDot give an empty style.
    /// </summary>
    public struct EdgeStyles
    {
        /// <summary>缺省类型（类似细线）</summary>
        public static readonly byte Auto;

        /// <summary>双线</summary>
        public static readonly byte Double = 10;

        /// <summary>双线虚线</summary>
        public static readonly byte DoubleDash = 11;

        /// <summary>双线点线</summary>
        public static readonly byte DoubleDot = 12;

        /// <summary>无边线</summary>
        public static readonly byte None = 1;

        /// <summary>单细线</summary>
        public static readonly byte Single = 2;

        /// <summary>单线虚线</summary>
        public static readonly byte SingleDash = 3;

        /// <summary>单线点线</summary>
        public static readonly byte SingleDashDot = 5;

        /// <summary>单点线虚线</summary>
        public static readonly byte SingleDashDotDot = 6;

        /// <summary>单线点线</summary>
        public static readonly byte SingleDot = 4;

        /// <summary>粗线</summary>
        public static readonly byte Strong = 13;

        /// <summary>粗虚线</summary>
        public static readonly byte StrongDash = 14;

        /// <summary>粗点线</summary>
        public static readonly byte StrongDot = 15;

        /// <summary>超粗细线</summary>
        public static readonly byte Thick = 7;

        /// <summary>超粗虚线</summary>
        public static readonly byte ThickDash = 8;

        /// <summary>超粗点线</summary>
        public static readonly byte ThickDot = 9;
    }
}
