using System.Data;

using CaltaFen.Nep;
using CaltaFen.Nep.DA;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 数据库控制接口
    /// </summary>
    interface ISystemOptionDao
    {
        /// <summary>
        /// 取得数据库中系统选项的值
        /// </summary>
        /// <param name="code">要获取的选项</param>
        /// <param name="group">要获取的选项组</param>
        /// <param name="dao">数据库控制类</param>
        /// <returns>系统选项属性</returns>
        SystemOptionAttribute GetSystemOptionValue(string code, string group, IDao dao);

        /// <summary>
        /// 修改数据库中系统选项的值
        /// </summary>
        /// <param name="code">要修改的选项</param>
        /// <param name="title">新标题</param>
        /// <param name="group">要修改的组</param>
        /// <param name="value">新的值</param>
        /// <param name="order">序号值</param>
        /// <param name="context">上下文</param>
        void Update(string code, string title, string group, object value, int order, IContext context);

        /// <summary>
        /// 取得所有系统选项数据
        /// </summary>
        /// <param name="dao">数据库控制类</param> 
        /// <returns>数据集</returns>
        DataTable GetOptionValues(IDao dao);
    }
}
