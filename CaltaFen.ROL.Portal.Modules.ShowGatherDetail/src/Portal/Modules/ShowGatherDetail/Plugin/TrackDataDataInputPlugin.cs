/*
 * Toolbar plugin for the data-entry form that starts formula tracing for the selected cells.
 * PlugIn must run first, because OnToolItemClick relies on the context and studio it stores. On a
 * click, the handler picks a formula scheme and keeps only the selected cells whose data link has
 * calculation info under that scheme. It saves them in the session under TrackData_SelectedFields
 * and opens a full-screen page whose query string carries the entity, period, task, reference type
 * and data area.
 */
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.DataInput.Plugin;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Plugin;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using CaltaFen.Nep;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Global;
using CaltaFen.ROL.BLL;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin
{
    /// <summary>
    /// 主控录入插件
    /// </summary>
    public class TrackDataDataInputPlugin : IPlugin
    {
        /// <summary>
        /// 运行时上下文环境
        ///在启动插件的OnInitialze中
        ///使用这个参数获取运行时环境
        /// </summary>
        private IContext _context;
        /// <summary>
        /// 主控录入界面
        /// </summary>
        private IPluggableFormStudio _studio;

        /// <summary>
        /// 简单取数环境
        /// </summary>
        private ISimpleAccess SimpleAccess
        {
            get
            {
                // Calls the factory on every read, so each pass of the selection loop gets its
                // access from the current context.
                return DefaultDataAccessProvider.NewSimpleAccess(_context);
            }
        }

        /// <summary>
        /// 处理接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="studio"></param>
        public void PlugIn(IContext context, IStudio studio)
        {
            _context = context;
            // The cast throws InvalidCastException if the studio is not a form studio.
            _studio = (IPluggableFormStudio)studio;
        }

        /// <summary>
        /// 切换表时的响应
        /// </summary>
        /// <param name="oldformid"></param>
        /// <param name="newformid"></param>
        private void OnAfterFormChange(int oldformid, int newformid)
        {
        }

        /// <summary>
        /// 录入工具栏点击事件
        /// </summary>
        /// <param name="name"></param>
        public void OnToolItemClick(string name)
        {
            // Only the trackdatadata item sets a caption; any other name still runs the same flow
            // with an empty window title.
            string itemCaption = "";
            RefType reftype = RefType.GatherDetail;
            if (name == "trackdatadata")
            {
                itemCaption = "公式追溯";
            }
            // The previous selection is cleared before any check, so an early return below leaves
            // no stale list for the tracing page.
            if (HttpContext.Current.Session["TrackData_SelectedFields"] != null)
            {
                HttpContext.Current.Session.Remove("TrackData_SelectedFields");
            }

            var services = _studio.Services;
            object selectedFields = ((Dictionary<string, object>)services.UserData)["SelectedFields"];//选中的单元格列表
            IList list = (IList)selectedFields;
            // UserData must hold a SelectedFields entry that is a list of per-cell dictionaries;
            // an empty list stops here with an alert.
            if (list.Count == 0)
            {
                services.EvalScript("jAlert('没有选择任何单元格','提示',null);");
                return;
            }
            else
            {
                //  1.获得方案：第一个可读且自动执行的公式方案的ID
                //  2.根据方案ID和当前选择的DataLink，看有没有相关的公式
                //  3.没有公式，不弹出界面
                ICollection<FormulaSchemeDefine> formulaSchemeIdColl = DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(_context).GetAllFormulaSchemeDefines(services.WorkingTask.ID);//获得本公式就好
                int formulaSchemeId = 0;
                // Takes the first scheme in collection order that is readable and auto-executing,
                // because once formulaSchemeId is positive the guard rejects later matches. If
                // none qualifies, the id stays 0 and is still passed to the lookup below.
                foreach (var item in formulaSchemeIdColl)
                {
                    if (DataAuthority.CanReadScheme(_context, item.ID) && formulaSchemeId <= 0 && item.AutoExecute)
                        formulaSchemeId = item.ID;
                }
                Dictionary<string, List<ShowItem>> dicSI = new Dictionary<string, List<ShowItem>>();
                IList listSelectedValue = (IList)selectedFields;
                for (int i = 0; i < listSelectedValue.Count; i++)
                {
                    Dictionary<string, object> caption = (Dictionary<string, object>)listSelectedValue[i];
                    List<ShowItem> oneItem = new List<ShowItem>();//节点：只有一个可能
                    ShowItem showItem = new ShowItem();
                    // Each cell dictionary needs an ID entry that parses as an integer; this parse
                    // sits outside the try, so a bad value ends the handler.
                    showItem.DataLinkId = int.Parse(caption["ID"].ToString());
                    try
                    {
                        // A failure while reading calculation info is swallowed, and that cell is
                        // left out. For cell ID 1024 with calc info, the entry added maps key
                        // _1024 to a one-item list.
                        if (this.SimpleAccess.GetDataLinkCalcInfos(services.WorkingTask.ID, formulaSchemeId, showItem.DataLinkId).Count > 0)
                            if (!dicSI.ContainsKey((caption["ID"].ToString())))
                            {
                                oneItem.Add(showItem);
                                dicSI.Add("_" + caption["ID"].ToString(), oneItem);
                            }
                    }
                    catch (Exception) { }
                }
                // If no selected cell has calculation info, the user is asked to pick calculated
                // items and no window opens.
                if (dicSI.Count == 0)
                {
                    services.EvalScript("jAlert('请选择计算指标!','提示',null);");
                    return;
                }
                else
                    HttpContext.Current.Session["TrackData_SelectedFields"] = dicSI;

                //传递列表信息
                int taskId = services.WorkingTask.ID;
                string period = services.WorkPeriod;
                string dataArea = services.DataAreaCode;
                string linkFieldKey = DataInputCommon.GetEntityFieldKey(_context, services.WorkingTask.ID, false);
                object entityId = ((Dictionary<string, object>)_studio.EntitySelector.EntityData)["EntityId"];
                // The selector's key under the task's entity field name becomes BaseEntity in the
                // query string.
                object curBiSelectAnalysisItem = _studio.EntitySelector.EntityKeys[linkFieldKey];

                string contextPm = String.Format("?BaseEntity={0}&Period={1}&TaskId={2}&RefType={3}&DataAreaCode={4}&currentSelectEntityId={5}",
                                                curBiSelectAnalysisItem,
                                                period,
                                                taskId,
                                                (int)reftype,
                                                dataArea,
                                                entityId);
                // Parameters reach the page only through this query string, while the selected
                // cells reach it through the session entry saved above.
                WebWindowDefine web = new WebWindowDefine(itemCaption, "~/Modules/DataInput/ShowGatherDetail/TrackData/TrackDataPage.ascx" + contextPm, true) { FullScreen = true };
                web.useCache = false;
                services.OpenWindow(web);
            }
        }

        /// <summary>
        /// 对象初始化接口
        /// </summary>
        /// <param name="context"></param>
        /// <param name="studio"></param>
        public void Initialize(IContext context, IStudio studio)
        {
        }

        /// <summary>
        /// 对象脱离上下文环境需要做的工作
        /// </summary>
        /// <param name="context"></param>
        /// <param name="studio"></param>
        public void PlugOut(IContext context, IStudio studio)
        {
        }
    }
}
