namespace CaltaFen.Library.Script
{
    /// <summary>
    /// 编译前事件
    /// </summary>
    /// <param name="parameters"></param>
    public delegate void BeforeCompile(System.CodeDom.Compiler.CompilerParameters parameters);
}
