/*
 * Serializable domain record carried by Request and Response: a name, an expression string and the
 * models it holds.
 */
using System;
using CaltaFen.ROL.UI.Types;
namespace CaltaFen.ROL.UI.Core.Client
{
    [Serializable]
    public class Domain
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 表达式
        /// </summary>
        public string Expressions { get; set; }

        public Model[] Models { get; set; }
    }
}
