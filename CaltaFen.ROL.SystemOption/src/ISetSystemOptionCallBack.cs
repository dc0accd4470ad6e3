using CaltaFen.Framework.Asm;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 定义设置系统选项回调动作接口
    /// </summary>
    public interface ISetSystemOptionCallBack
    {
        /// <summary>
        /// 接口的抽象方法
        /// </summary>
        void SetSystemOptionCallBack(string code, string group, object value);
    }
}
