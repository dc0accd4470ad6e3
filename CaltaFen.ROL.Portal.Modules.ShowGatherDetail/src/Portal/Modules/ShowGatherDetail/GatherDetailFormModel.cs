/*
 * Query-form model bound to IGatherDetailProvider whose only override, OnLoad, just calls the base
 * implementation, so all load-time behaviour comes from the Model base class.
 */
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI2;
using System.Xml.Serialization;
using System.Web;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    /// <summary>
    /// 查询报表模型
    /// </summary>    
    [ModelAttribute]
    public class GatherDetailFormModel : Model<IGatherDetailProvider>, IGatherDetailFormAction
    {
        #region IModelProvider Members
        /// <summary>
        /// 系统加载后执行
        /// </summary>
        /// <param name="context"></param>
        public override void OnLoad(HttpContext context)
        {
            base.OnLoad(context);
        }
        #endregion

    }
}
