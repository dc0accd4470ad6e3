namespace CaltaFen.Library.Script
{
    /// <summary>
    /// 编译后事件
    /// </summary>
    /// <param name="compilerResults"></param>
    public delegate void AfterCompile(System.CodeDom.Compiler.CompilerResults compilerResults);
}
