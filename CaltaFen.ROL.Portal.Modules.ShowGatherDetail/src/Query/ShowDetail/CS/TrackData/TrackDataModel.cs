/*
 * Serves the data-tracking screen as a Model driven by named actions. All input and output pass
 * through the shared Provider key store, and failures are reported as "AlertMsg" instead of being
 * thrown. GetTrackData validates the keys, builds a query block whose select items come from a
 * data link, and stores it as "QueryItem". It then runs QueryTrackData, which loads the data and
 * writes each node's value into "TrackDataNodes". RefreshTrackData reuses those two stored entries
 * and falls back to a full build when either is missing. GetSelectedFields separately trims
 * "SelectedDataLinks" to links that have calculation info.
 */
using CaltaFen.Nep;
using CaltaFen.ROL.Portal.Modules;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail;
using CaltaFen.ROL.UI.Core;
using CaltaFen.ROL.UI.QueryPanel.Common;
using CaltaFen.ROL.UI.QueryPanel.Global;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.BLL;
using CaltaFen.ROL.Query.DataAccess.Common;
using System;
using CaltaFen.ROL.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace CaltaFen.ROL.Query.ShowDetail.CS.TrackData {
    /// <summary>
    ///追溯数据界面访问模型
    /// </summary>
    public class TrackDataModel:Model {

        /// <summary>
        /// Names other than the three handled here are ignored without any alert.
        /// </summary>
        public override void Action(string name) {
            switch (name) {
                case "GetTrackData"://获取追溯数据
                    GetTrackData();
                    break;
                case "RefreshTrackData":                    //根据新的指标刷新
                     RefreshTrackData();
                    break;
                case "GetSelectedFields":
                    GetSelectedFields();
                    break;
            }
        }

        /// <summary>
        /// Needs only TaskId and DataAreaCode, because the block and nodes are taken from the
        /// provider rather than rebuilt.
        /// </summary>
        private  void RefreshTrackData() {
            int taskId;
            string dataAreaCode;
            //检查所有必要的参数
            if (!CheckParam(out taskId, out dataAreaCode)) return;
            //根据选择的左树节点刷新
            if (Provider["TrackDataNodes"] == null ||  Provider["QueryItem"]==null) {
                // GetTrackData performs the full six-key validation itself, so a missing entity or
                // period is reported from there.
                GetTrackData();
                return;
            }
            
            List<TrackDataNode> nextNodes = Provider.Value<List<TrackDataNode>>("TrackDataNodes");
            //设置guid很重要：否则会对象缓存
            QueryBlockItem item = Provider.Value<QueryBlockItem>("QueryItem");
            // An empty node list also falls back to a full rebuild, so the caller always gets a
            // result or an alert.
            if (nextNodes != null && nextNodes.Count>0 && item!=null) {
                item.Guid = Guid.NewGuid().ToString();
                QueryTrackData(taskId, nextNodes, item, dataAreaCode);
            }else{

                GetTrackData();
            }
        }


        /// <summary>
        /// TaskId must parse as an int, and DataAreaCode may be any non-null object, taken through
        /// ToString. On failure the out values stay 0 and empty and the alert names the first key
        /// that failed.
        /// </summary>
        private bool CheckParam(out int taskId,out string dataAreaCode) {

            taskId = 0;
            dataAreaCode = string.Empty;
            object obj = Provider["TaskId"];

            if (obj == null || !int.TryParse(obj.ToString(),out taskId)) {
                Provider["AlertMsg"] = "获取任务信息失败。";
                return false;
            }
            
            //获取追溯单位
           obj = Provider["DataAreaCode"];
           if (obj == null) {
               Provider["AlertMsg"] = "获取分区信息失败。";
               return false;
            }
            dataAreaCode = obj.ToString();
            return true;
        }

        /// <summary>
        /// 获取追溯数据结果
        /// </summary>
        private void GetTrackData() {
            //检查所有必要的参数
            try {
                int taskId, entityViewId, dataLinkId;
                string entityKey, period, dataAreaCode;
                // Shares the "TaskId" and "DataAreaCode" checks with the two-key overload but adds
                // the entity view, entity key, period and data link.
                if (!CheckParam(out taskId, out entityViewId, out entityKey, out period, out dataLinkId, out dataAreaCode)) return;

                // Starts empty; GetBlockItem fills it through the helper with the nodes for the
                // chosen data link.
                List<TrackDataNode> nextNodes = new List<TrackDataNode>();
                //获取查询块对象
                QueryBlockItem item = GetBlockItem(taskId, entityViewId, entityKey, period, dataLinkId, ref nextNodes);
                // GetBlockItem turns every internal exception into null, so this one alert covers
                // all build failures.
                if (item == null) {
                    Provider["AlertMsg"] = "构建查询块失败。";
                    return;
                }
                //存储blockItem到provider中
                Provider["QueryItem"] = item;
                //查询block
                QueryTrackData(taskId, nextNodes, item, dataAreaCode);
            } catch (Exception ex) {
                Provider["AlertMsg"] = ex.Message;
            }
        }

        /// <summary>
        /// 查询追溯数据
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="trackDataNodes"></param>
        private void QueryTrackData(int taskId, List<TrackDataNode> trackDataNodes,QueryBlockItem item,string dataAreaCode) {
            // Turns the stored item back into a block, attaches single-task query info, loads the
            // data, then fills node values by matching node link expressions against the block's
            // select items.
            try {
                //根据设计生成办 block对象
                IQueryBlock block = QueryBlockItemService.ItemToBlock(item);
                block.QueryInfo = this.GetQueryInfo(item.ModalId, taskId, dataAreaCode);
                // Condition drags are published even when the later steps fail, so the screen can
                // still render its conditions.
                Dictionary<int, string> conditionDrag = GetConditionDrag(block.QueryDrags);
                //这里很关键：需要传递条件
                Provider["ConditionDrag"] = conditionDrag;

                // Passes one task and the block's own PageRowCount, which GetBlockItem sets to 0.
                QueryDig queryDig = new QueryDig(Context, new int[] { taskId }, dataAreaCode, block, block.PageRowCount, 0, DigInfo.Empty);
                QueryData queryData = queryDig.QueryData;

                queryData.LoadData(Context, 0);

                // Only the first drag of type SelectItem is used; the order of its items decides
                // which value each node receives.
                QuerySelectItem[] selectItems = null;
                //需要处理追溯的指标字段
                for (int i = 0; i < block.QueryDrags.Count; i++) {
                    QueryDragDefine define = block.QueryDrags[i];
                    if (define.DragType == QueryDragType.SelectItem) {
                        selectItems = define.SelectItems;
                        break;
                    }
                }
                // If select items or nodes are missing, "TrackDataNodes" keeps its previous
                // content and only the alert is set.
                if (selectItems != null && trackDataNodes!=null && trackDataNodes.Count>0) {
                    //设置值到每个结点中
                    for (int i = 0; i < trackDataNodes.Count; i++) {
                        TrackDataNode n = trackDataNodes[i];
                        // Only DataLink nodes get a queried value; every other node type is reset
                        // to an empty string before its children are visited.
                        n.Value = n.NodeType == TrackDataNodeType.DataLink ? GetNodeValue(n.LinkExpression, queryData, selectItems) : string.Empty;
                        SetValueToTrackDataNode(n.ChildNodes, queryData, selectItems);
                    }
                    
                    //存储trackDataNodes
                    Provider["TrackDataNodes"] = trackDataNodes;
                } else {
                    Provider["AlertMsg"] = "获取指标项失败。";
                    return;
                }
            } catch (Exception ex) {
                Provider["AlertMsg"] = ex.Message;
            }
        }

        /// <summary>
        /// 设置到node中
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="queryData"></param>
        /// <param name="selectItems"></param>
        private void SetValueToTrackDataNode(List<TrackDataNode> nodes, CaltaFen.ROL.Query.DataAccess.Common.QueryData queryData, QuerySelectItem[] selectItems) {
            // Fills values depth-first through ChildNodes with the same rule as the top level; a
            // null or empty child list ends that branch.
            if (nodes != null && nodes.Count > 0) {
                for (int i = 0; i < nodes.Count; i++) {
                    TrackDataNode n = nodes[i];
                    n.Value = n.NodeType == TrackDataNodeType.DataLink ? GetNodeValue(n.LinkExpression, queryData, selectItems) : string.Empty;
                    SetValueToTrackDataNode(n.ChildNodes, queryData, selectItems);
                }
            }
        }

        /// <summary>
        /// 获取查询数据
        /// </summary>
        /// <param name="linkExpression"></param>
        /// <param name="queryData"></param>
        /// <param name="selectItems"></param>
        /// <returns></returns>
        private string GetNodeValue(string linkExpression, QueryData queryData, QuerySelectItem[] selectItems) {
            // Finds the first select item whose Code equals linkExpression and passes its position
            // to GetValue with 0. With codes [A,B,C] and "B", that is GetValue(1, 0). The result
            // is empty when QueryCount is 0 or nothing matches.
            string v = string.Empty;
            if (queryData.QueryCount > 0) {
                for (int i = 0; i < selectItems.Length; i++) {
                    if (selectItems[i].Code.Equals(linkExpression)) {
                        v = queryData.GetValue(i, 0);
                        break;
                    }
                }
            }
            return v;
        }

        /// <summary>
        /// 获取条件拖放
        /// </summary>
        /// <param name="dragDefines"></param>
        /// <returns></returns>
        private Dictionary<int, string> GetConditionDrag(List<QueryDragDefine> dragDefines) {
            // Maps each condition-layout drag's ViewId to the text built from its static tree. Two
            // drags with the same ViewId make Add throw, and QueryTrackData reports that as an
            // alert.
            Dictionary<int, string> conditionDrag = new Dictionary<int, string>();

            //构建条件组件
            for (int i = 0; i < dragDefines.Count; i++) {
                QueryDragDefine define = dragDefines[i];
                if (define.LayoutType == QueryLayoutType.Condition) {

                    string json = this.GetConditionJsByViewId(define.ViewId);
                    conditionDrag.Add(define.ViewId, json);
                }
            }

            return conditionDrag;
        }

        private string GetConditionJsByViewId(int viewId) {

            // The cached static tree info comes back as bytes and is decoded as UTF-8 text.
            return System.Text.Encoding.UTF8.GetString(CaltaFen.ROL.UI.EntityTree.StaticTree.StaticTreeCacheManager.GetStaticTreeInfoByEntityViewId(Context, viewId));
        }


        /// <summary>
        /// 获取查询信息
        /// </summary>
        /// <param name="modalId"></param>
        /// <param name="taskId"></param>
        /// <param name="dataAreaCode"></param>
        /// <returns></returns>
        private IQueryInfo GetQueryInfo(int modalId,int taskId, string dataAreaCode) {
            // The query is pinned to the single task and data area, with no extra condition and no
            // option to change the range.
            return new QueryInfo {
                CanChangerange = false,
                Condition = "",
                ConditionDrags = new QueryDragDefine[] { },
                DataArea = dataAreaCode,
                ModalId = modalId,
                Range = QueryInfo.joinIntArray(";", new[] {taskId}),
                Setting = false,
                TaskIds = new int[] { taskId }
            };
        }


        /// <summary>
        /// Checks run in a fixed order: TaskId, EntityViewId, EntityKey, Period, DataAreaCode,
        /// DataLinkId. Only the first failure sets the alert.
        /// </summary>
        private bool CheckParam(out int taskId,out int entityViewId,out string entityKey,out string period,out int dataLinkId,out string dataAreaCode) {

            taskId = 0;
            entityViewId = 0;
            entityKey = string.Empty;
            period = string.Empty;
            dataLinkId = 0;
            dataAreaCode = string.Empty;
            object obj = Provider["TaskId"];

            if (obj == null || !int.TryParse(obj.ToString(),out taskId)) {
                Provider["AlertMsg"] = "获取任务信息失败。";
                return false;
            }
            //获取实体视图Id
            obj = Provider["EntityViewId"];
            if (obj == null || !int.TryParse(obj.ToString(),out entityViewId)) {
                Provider["AlertMsg"] = "获取实体视图信息失败。";
                return false;
            }
            //获取追溯单位
            obj = Provider["EntityKey"];
            if (obj == null) {
                Provider["AlertMsg"] = "获取追溯单位失败。";
                return false;
            }
            //获取追溯时期
            obj = Provider["Period"];
            if (obj == null) {
                Provider["AlertMsg"] = "获取追溯时期失败。";
                return false;
            }

            //获取分区
            obj = Provider["DataAreaCode"];
            if (obj == null) {
                Provider["AlertMsg"] = "获取分区信息失败。";
                return false;
            }
            
            //获取追溯指标Id
            obj = Provider["DataLinkId"];
            if (obj == null||!int.TryParse(obj.ToString(),out dataLinkId)) {
                Provider["AlertMsg"] = "获取追溯指标信息失败。";
                return false;
            }

            // The string keys are read a second time only after every check has passed, so none of
            // these ToString calls sees null.
            entityKey = Provider["EntityKey"].ToString();
            period = Provider["Period"].ToString();
            dataAreaCode = Provider["DataAreaCode"].ToString();
            return true;
        }


        /// <summary>
        /// 获取查询块对象
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="entityViewId">实体视图Id</param>
        /// <param name="entityKey">追溯单位</param>
        /// <param name="period">追溯时期</param>
        /// <param name="dataLinkId">追溯指标</param>
        /// <param name="trackDataNodes">返回结点项目</param>
        /// <returns></returns>
        private QueryBlockItem GetBlockItem(int taskId,int entityViewId,string entityKey,string period,int dataLinkId,ref List<TrackDataNode> trackDataNodes) {

            // Builds a block with three drags in order: the data-link select items, then entity,
            // then period. It returns null when the helper yields no select define or when any
            // step throws.
            try {
                TrackDataHelper helper = new TrackDataHelper();
                //1-创建查询块
                QueryBlock item = new QueryBlock();
                //不用再分页
                item.PageRowCount = 0;
                item.IsShowPage = true;
                item.Guid = Guid.NewGuid().ToString();

                
                //此id为追溯块固定
                item.BlockId = -9998;
                // BlockId -9998 and this name are fixed for every tracking block; only the Guid
                // differs between builds.
                item.BlockName = "TrackDataBlock";
                //追溯块必须强制显示条件,追溯块中强制显示条件，便于根据条件查询
                item.ConditionShow = QueryConditionShowType.Single;
                QueryDragDefine period2, entity2;

                    //指标项条件

                QueryDragDefine define = helper.GenreateFieldSelectItemsByDataLink(Context, dataLinkId,taskId,ref trackDataNodes);

                // A null define also leaves whatever the helper put into trackDataNodes unused,
                // since the caller stops here.
                if (define == null) return null;
                define.HasSelectItem = true;//强制必须选择指标

                item.QueryDrags.Add(define);

                //实体，时期
                entity2 = helper.GenreateEntitySelectItems(Context, entityViewId, entityKey, false, period,  taskId);

                // The period view is looked up from the task definition; if either lookup fails,
                // the exception is caught below and the method returns null.
                TaskDefine td = helper.GetTaskDefineById(taskId, Context);
                    EntityViewDefine evd = helper.FindPeriodViewDefine(Context, td);

                period2=helper.GeneratePeriodSelectItems(Context,evd.ID,period,taskId);
                string tiopList = string.Empty;
                //由于高级查询的右表头是根据period选择的描述确定，所以需要传递一个period到provider中，高级查询可以直接取出period的描述
                CaltaFen.ROL.Portal.Modules.ShowGatherDetail.GatherDetailHelper.GetPeriod(Context, evd.ID, period, out tiopList, taskId);
                period2.SelectTitle = tiopList;

                item.QueryDrags.Add(entity2);
                item.QueryDrags.Add(period2);
                // Zero-valued rows are kept in the result.
                item.ShowZero = true;
                //设置区域属性【和按钮距离上边和左边的距离】
                item.Distance = 20;
                item.Height = 400;
                item.Width = 600;
                item.PosX = 10;
                item.PosY = 10;
                // Returned as an item because that is what the provider stores; QueryTrackData
                // converts it back with ItemToBlock.
                return QueryBlockItemService.BlockToItem(item);
            } catch (Exception) {
                return null;
            }
        }


        /// <summary>
        /// 获取左树选择的指标
        /// </summary>
        private void GetSelectedFields() {

            // Stores the task's entity view id, then edits "SelectedDataLinks" in place. Links
            // without calculation info under the default scheme are removed, and kept links get
            // their DataLinkDefine title as the value.
            try {
                //首先获取任务
                int taskId;
                object obj = Provider["TaskId"];

                if (obj == null || !int.TryParse(obj.ToString(),out taskId)) {
                    Provider["AlertMsg"] = "获取任务失败。";
                    return;
                }

                EntityViewDefine evd = GatherDetailHelper.FindEntityView(taskId, 0, Context);
                Provider["EntityViewId"] = evd.ID;

                Dictionary<int, string> selectedLinks = Provider.Value<Dictionary<int, string>>("SelectedDataLinks");

                if (selectedLinks == null) {
                    Provider["AlertMsg"] = "请选择计算指标。";
                    return;
                }
                //只保留含有统计方案的指标
                IDataAssist da = DefaultDataAccessProvider.NewSimpleAccess(Context);

                int schemeId = TrackDataHelper.GetDefaultSchemeId(Context, taskId);

                IRunTimeViewController controller = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();

                // Walking backwards by position means removing the current key does not shift the
                // positions still to visit. For keys [3,5,8] where 5 has no info, the loop keeps
                // 8, removes 5, then keeps 3.
                for (int i = selectedLinks.Keys.Count - 1; i >= 0; i--) {

                    int key = selectedLinks.Keys.ElementAt(i);
                    if (da.GetDataLinkCalcInfos(taskId, schemeId, key).Count>0) {
                        //获取显示名称
                        DataLinkDefine define=controller.QueryDataLinkDefine(key);
                        selectedLinks[key] = define.Title;
                    } else {
                        selectedLinks.Remove(key);
                    }
                }

                //没有指标项，设置一个弹出信息
                if (selectedLinks.Count == 0) {
                    Provider["AlertMsg"] = "请选择计算指标。";
                    return;
                } 
            } catch (Exception ex) {
                // Any failure, including a lookup returning null, is reported with this prefix
                // followed by the exception message.
                Provider["AlertMsg"] = "获取数据追溯信息出错，错误原因：" + ex.Message;
            }
        }
    }
}
