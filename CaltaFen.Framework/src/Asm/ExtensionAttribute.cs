using System;

namespace CaltaFen.Framework.Asm
{
    /// <summary>
    /// 扩展特性基类：程序集以 [assembly: ...] 声明扩展，程序集装载时交给接受该特性类型的扩展点
    /// （见 ExtensionTargetAttribute、ExtensionPoint.Load）。
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
    public abstract class ExtensionAttribute : Attribute
    {
    }
}
