/*
 * Drives a paged, editable grid of gathered detail data for one task and data area, responding to
 * named actions passed to Action. GetBlockItem builds the query definition from GatherEntity and
 * GatherGrid and stores it in Provider under "QueryItem". Grid loads, saves and exports each
 * rebuild a query block from that item with the task, data area and an empty condition list.
 * RefreshGridData loads one page, applies per-cell edit rules through SetCellStyle, stores a form
 * snapshot and reference-picker hints, and writes paging totals and the Base64 grid back to
 * Provider. SaveData writes the edited values, grouped by dimension key, into data tables, commits
 * them and logs the changes, while Export pages through the result into Excel sheets. When the
 * IsUsedByEFDC flag is set, the grid is unpaged and the cell edit rules and form snapshot are
 * skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.UI.Core;
using CaltaFen.ROL.UI.Controls.Grid;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.UI.QueryPanel.Common;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.EntityTree.New;
using CaltaFen.ROL.Query.DataAccess.Common;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail;
using CaltaFen.ROL.Export;
using CaltaFen.Nep;
using CaltaFen.Framework;
using CaltaFen.ROL.DataState;
using com.miletra.expression.common;
using com.miletra.grid;

namespace CaltaFen.ROL.Query.ShowDetail.CS
{
    /// <summary>
    /// Most state lives in the inherited Provider store, not in fields: values written by one
    /// action, such as "QueryItem", "PageIndex" and "FormData", are read back by later actions.
    /// </summary>
    public class ModelTGatherDetail : Model
    {
        /// <summary>
        /// Change descriptions that LogState collects during one save; WriteLog joins them into a
        /// single log entry and clears the list once they are logged.
        /// </summary>
        private List<string> _dataModifyInfo = new List<string>();

        /// <summary>
        /// Caches, per model instance, whether an entity is valid on a period, keyed
        /// "entityKey_period", so SetCellStyle asks the data assist once per pair rather than once
        /// per cell.
        /// </summary>
        private Dictionary<string, bool> _unitValidCache = new Dictionary<string, bool>();

        /// <summary>
        /// Created lazily by SetCellStyle the first time an entity's state is Unknown, then reused
        /// for later validity checks.
        /// </summary>
        private IDataAssist _defaultDataAssist;

        /// <summary>
        /// Rows per page for the normal paged grid; GetBlockItem uses 0 instead when IsUsedByEFDC
        /// is set.
        /// </summary>
        private const int PerPageCount = 1500;

        /// <summary>
        /// Rows per exported sheet; Export splits a larger result across several sheets of this
        /// size.
        /// </summary>
        private const int ExportPageRowCount = 40000;

        /// <summary>
        /// Key of the single fixed region in FormData; cells inside it are addressed as "row_col",
        /// e.g. "3_5".
        /// </summary>
        public const string FixRegionId = "00";

        /// <summary>
        /// Log category passed with the entry that WriteLog writes.
        /// </summary>
        private const string Log_CustomDataInput = "自定义录入";

        /// <summary>
        /// Task, data area, period and selected-entity context that every query build and save
        /// reads; kept in Provider under "GatherEntity".
        /// </summary>
        public GatherEntityClass GatherEntity
        {
            get
            {
                return Provider.Value<GatherEntityClass>("GatherEntity");
            }
            set
            {
                Provider["GatherEntity"] = value;
            }
        }

        /// <summary>
        /// Display options (gather type, transpose, show-zero, direct-children-only) read when
        /// building the query block and when naming export sheets.
        /// </summary>
        public GatherGridClass GatherGrid
        {
            get
            {
                return Provider.Value<GatherGridClass>("GatherGrid");
            }
            set
            {
                Provider["GatherGrid"] = value;
            }
        }

        /// <summary>
        /// Write-only: RefreshGridData stores the Base64-serialized grid here, under the Provider
        /// key "GridData".
        /// </summary>
        public string GridViewData
        {
            set
            {
                Provider["GridData"] = value;
            }
        }

        /// <summary>
        /// Dispatches a named action; unrecognised names do nothing. Init and SelectedEntityChanged
        /// always build a new query item, while the paging and refresh actions reuse the item
        /// stored under "QueryItem" and build one only if none is stored.
        /// </summary>
        public override void Action(string name)
        {
            switch (name)
            {
                case "Init":
                    Init();
                    return;
                case "SelectedEntityChanged":
                    SelectedEntityChanged();
                    return;
                case "PageSelectChanged":
                    // A page change keeps the stored item's Guid, so the same query definition is
                    // reloaded at the new PageIndex.
                    if (Provider["QueryItem"] != null)
                    {
                        var item = Provider.Value<QueryBlockItem>("QueryItem");
                        RefreshGridData(item, false);
                        return;
                    }
                    var blockItem = this.GetBlockItem();
                    Provider["QueryItem"] = blockItem;
                    RefreshGridData(blockItem, false);
                    return;
                // An explicit refresh of a stored item passes true, so RefreshGridData gives it a
                // new Guid first; a freshly built item already got a new Guid in GetBlockItem,
                // hence false there.
                case "RefreshGridData":
                    if (Provider["QueryItem"] != null)
                    {
                        var item = Provider.Value<QueryBlockItem>("QueryItem");
                        RefreshGridData(item, true);
                        return;
                    }
                    var nBlockItem = this.GetBlockItem();
                    Provider["QueryItem"] = nBlockItem;
                    RefreshGridData(nBlockItem, false);
                    return;
                case "Export":
                    this.Export();
                    return;
                case "SaveData":
                    SaveData();
                    return;
            }
        }

        /// <summary>
        /// Prepares the model before the first grid load: it resolves the entity view, fills period
        /// choices unless IsHistory is true, loads field items for EFDC use, then runs the same
        /// path as a selected-entity change.
        /// </summary>
        private void Init()
        {
            //查询界面实体视图与该任务的实体视图不一致时，根据当前选择的实体找到对应的实体视图 与明细窗口共享代码
            GatherEntity.EntityViewId = GatherDetailHelper.FindEntityView(GatherEntity.TaskId, 0, Context).ID;

            var hasHisPeriodItems = false;

            // Provider flags are unboxed to bool only when present; a missing flag counts as
            // false.
            if (Provider["IsHistory"] != null)
            {
                hasHisPeriodItems = (bool)Provider["IsHistory"];
            }
            if (!hasHisPeriodItems)
            {
                GetPeriodItems();
            }

            bool isUsedByEFDC = false;

            if (Provider["IsUsedByEFDC"] != null)
            {
                isUsedByEFDC = (bool)Provider["IsUsedByEFDC"];
            }

            if (isUsedByEFDC)
            {
                //根据行列设置获取浮动明细
                var fieldItems = GatherDetailHelper.GetFieldItemDefine(GatherEntity.SamePeriodLinks, GatherEntity.SelectedEntity, GatherEntity.TaskId, GatherEntity.Period, GatherEntity.DataArea, GatherEntity.FormID, Context);
                // A null result leaves any earlier "FieldItems" value in Provider unchanged.
                if (fieldItems != null)
                {
                    Provider["FieldItems"] = fieldItems;
                }
            }

            // Ends by building and storing a new query item and loading the page, so a successful
            // Init leaves "QueryItem", "TotalCount", "PageIndex" and "PageCount" set; a failed
            // load sets "AlertMessage" instead.
            SelectedEntityChanged();
        }

        /// <summary>
        /// Rebuilds the query definition from the current GatherEntity and GatherGrid, replaces the
        /// stored "QueryItem" and reloads the grid at the stored PageIndex.
        /// </summary>
        private void SelectedEntityChanged()
        {
            var item = GetBlockItem();

            Provider["QueryItem"] = item;

            RefreshGridData(item, false);
        }

        /// <summary>
        /// Loads one page of the query and publishes it to Provider. Any exception is caught and
        /// its message stored under "AlertMessage"; Provider keys written before the failure stay
        /// as written.
        /// </summary>
        private void RefreshGridData(QueryBlockItem item, bool guidChange)
        {
            try
            {
                if (guidChange)
                {
                    item.Guid = System.Guid.NewGuid().ToString();
                }
                // Query info is set here the same way as in GetQueryBlockByProvider, so saves and
                // exports target the same task and data area as the displayed grid.
                var queryBlock = QueryBlockItemService.ItemToBlock(item);
                queryBlock.QueryInfo = new QueryInfo();
                queryBlock.QueryInfo.ConditionDrags = new QueryDragDefine[] { };
                queryBlock.QueryInfo.TaskIds = new int[] { GatherEntity.TaskId };
                queryBlock.QueryInfo.DataArea = GatherEntity.DataArea;
                queryBlock.QueryInfo.Range = GatherEntity.TaskId.ToString();
                // Provider holds a 1-based page number, which is converted to 0-based and clamped:
                // a stored 3 loads page index 2, while 0 or a missing value loads page 0.
                int pageIndex = 0;
                if (Provider["PageIndex"] != null)
                {
                    pageIndex = Provider.Value<int>("PageIndex") - 1;
                }
                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                var digInfo = DigInfo.Empty;

                // QueryDig gets the block's own PageRowCount (1500, or 0 in EFDC mode) together
                // with the 0-based page.
                QueryData grid = new QueryDig(Context, queryBlock.QueryInfo.TaskIds, GatherEntity.DataArea, queryBlock, queryBlock.PageRowCount, pageIndex, digInfo).QueryData;

                bool isUsedByEFDC = false;

                if (Provider["IsUsedByEFDC"] != null)
                {
                    isUsedByEFDC = (bool)Provider["IsUsedByEFDC"];
                }

                // SetCellStyle decides for each cell whether it stays editable; in EFDC mode it is
                // not attached, so cells keep whatever editability the grid gives them.
                if (!isUsedByEFDC)
                {
                    grid.SetCell = SetCellStyle;
                }

                grid.LoadData(Context, pageIndex);

                Dictionary<string, string> entityViewFinder;

                // Snapshot of the editable cells taken right after loading; SaveData reads this
                // FormData back from Provider as the source of the values it writes.
                if (!isUsedByEFDC)
                {
                    entityViewFinder = new Dictionary<string, string>();

                    var formData = InitFormData(grid, ref entityViewFinder);

                    Provider["FormData"] = formData;
                    Provider["EntityViewFinder"] = entityViewFinder;
                }

                // PageIndex is written back as 1-based from the grid's current page, so the stored
                // value follows the page the grid actually loaded.
                Provider["TotalCount"] = grid.QueryCount;
                Provider["PageIndex"] = grid.CurPageIndex + 1;

                // Ceiling division: 3001 rows at 1500 per page give 3001 / 1500 = 2 with remainder
                // 1, so PageCount is 3, while exactly 3000 rows give 2. With PageRowCount 0 (EFDC)
                // no division happens and PageCount is set to the row count itself.
                if (queryBlock.PageRowCount != 0)
                {
                    if (grid.QueryCount % queryBlock.PageRowCount == 0)
                    {
                        Provider["PageCount"] = grid.QueryCount / queryBlock.PageRowCount;
                    }
                    else
                    {
                        Provider["PageCount"] = grid.QueryCount / queryBlock.PageRowCount + 1;
                    }
                }
                else
                {
                    Provider["PageCount"] = grid.QueryCount;
                }

                // If the frozen top-row count equals the whole row count, freezing is turned off;
                // columns are handled the same way below.
                if (grid.GridData.RowCount == grid.GridData.lockTopRow())
                {
                    grid.GridData.LockTopRow = 0;
                }
                if (grid.GridData.ColCount == grid.GridData.lockTopCol())
                {
                    grid.GridData.LockTopCol = 0;
                }

                // Serialized last, so the freeze changes above are included in the data stored
                // through GridViewData.
                GridViewData = GridData.gridToBase64(grid.GridData);
            }
            catch (Exception exp)
            {
                Provider["AlertMessage"] = exp.Message;
            }
        }

        /// <summary>
        /// Writes edits from the stored FormData to the database. The grid is reloaded for the same
        /// page only to get the definitions of the editable cells, because the values themselves
        /// come from FormData. Nothing is written unless FormData exists and the block passes
        /// IsMaxDetail. On failure the message is stored and the exception is marked on Context.
        /// </summary>
        private void SaveData()
        {
            try
            {
                var queryBlock = this.GetQueryBlockByProvider();
                // Uses the same 1-based to 0-based conversion as RefreshGridData, so the reloaded
                // page matches the one the user edited.
                int pageIndex = Provider.Value<int>("PageIndex") - 1;
                if (pageIndex < 0)
                {
                    pageIndex = 0;
                }
                var digInfo = DigInfo.Empty;

                QueryData grid = new QueryDig(Context, queryBlock.QueryInfo.TaskIds, GatherEntity.DataArea, queryBlock, queryBlock.PageRowCount, pageIndex, digInfo).QueryData;
                grid.LoadData(Context, pageIndex);

                var formData = (FormData)Provider["FormData"];
                if (formData != null && queryBlock.IsMaxDetail(Context))
                {
                    this.SaveFormData(formData, grid.GetEditedCells(), queryBlock);
                    //保存时自动运行校验公式
                    if (DataOptions.RunAutoCalcOnFormSave)
                    {
                        // The first task ID is used both to look up the scheme and to select
                        // formulas: the data query supplies the IDs of the related check formulas,
                        // manual calculation is turned off, and the runner is prepared against the
                        // block's data area.
                        int schemeId = TrackDataHelper.GetDefaultSchemeId(Context, queryBlock.QueryInfo.TaskIds[0]);
                        int taskId = queryBlock.QueryInfo.TaskIds[0];
                        IFormulaRunner runner = DefaultDataAccessProvider.NewFormulaRunner(Context);
                        FmlCalcParams fmlParams = new FmlCalcParams(taskId, schemeId);
                        fmlParams.RunManualCalc = false;
                        IDataQuery query = (IDataQuery)grid.Access.GetDataQuery(queryBlock.QueryInfo.DataArea);
                        fmlParams.RunFormulaIds = query.GetRelatedCheckFormulaIds(Context, taskId);
                        runner.Prepare(queryBlock.QueryInfo.DataArea, fmlParams);
                    }
                }

            }
            catch (Exception exp)
            {
                Provider["AlertMessage"] = exp.Message;
                Context.MarkException(exp);
                return;
            }

            // Reached only when the try block completes, which includes the case where nothing was
            // saved because FormData was missing or IsMaxDetail was false.
            Provider["AlertMessage"] = "保存数据成功。";
        }

        /// <summary>
        /// Groups the edited cells by dimension key, builds one data table per non-empty key, then
        /// commits and disposes every table and logs the changes. Does nothing if any argument is
        /// null.
        /// </summary>
        private void SaveFormData(FormData formData, IList<CellDefine> editCellDefines, IQueryBlock block)
        {
            if (formData == null || editCellDefines == null || block == null)
            {
                return;
            }
            var fixedRegions = (FormDataFixed)formData.Fixed;
            // Only region "00" is consulted; cells whose "row_col" key is not in it are not saved.
            var fixedRegion = (FormDataFixedRegion)fixedRegions[FixRegionId];

            Dictionary<string, List<CellDefine>> dimensionCells = new Dictionary<string, List<CellDefine>>();
            string key;

            // Example: cells 2_3 and 2_4 that share a dimension key land in one list, so both
            // fields are written to the same table row.
            foreach (var def in editCellDefines)
            {
                key = def.Row + "_" + def.Col;
                if (fixedRegion.Has(key))
                {
                    if (!dimensionCells.ContainsKey(def.DimisionKey))
                    {
                        dimensionCells.Add(def.DimisionKey, new List<CellDefine>());
                    }
                    dimensionCells[def.DimisionKey].Add(def);
                }
            }

            IDataTable table;
            List<IDataTable> tableList = new List<IDataTable>();

            // Cells with an empty dimension key are grouped but skipped here, so they are never
            // written.
            foreach (var dim in dimensionCells.Keys)
            {
                if (string.IsNullOrEmpty(dim))
                {
                    continue;
                }
                table = this.SaveSameDimData(dim, dimensionCells[dim], fixedRegion, block);
                if (table != null)
                {
                    tableList.Add(table);
                }
            }

            // Commits begin only after the table for every group has been built, so an exception
            // while building any group leaves all tables uncommitted.
            foreach (var tab in tableList)
            {
                tab.CommitChanges(true);
                tab.Dispose();
            }

            // Logging follows the commits, so change entries are recorded only after every table
            // has committed without throwing.
            this.WriteLog(block);
        }

        /// <summary>
        /// Queries the row identified by one dimension key, with one column per edited field, and
        /// appends an empty row when none exists. Each writable field is then set from the FormData
        /// value at that cell's "row_col". Returns the uncommitted table for the caller to commit
        /// and dispose, or null for missing arguments or a null query result.
        /// </summary>
        private IDataTable SaveSameDimData(string dimensionKey, List<CellDefine> cellDefines, FormDataFixedRegion fixedRegion, IQueryBlock block)
        {
            if (string.IsNullOrEmpty(dimensionKey) || cellDefines == null || fixedRegion == null || block == null)
            {
                return null;
            }

            var query = DefaultDataAccessProvider.NewDataQuery(Context);
            query.DataAreaCode = block.QueryInfo.DataArea;
            query.DefaultTaskId = block.QueryInfo.TaskIds[0];

            // Dictionary.Add throws if two cells in the group share a field ID; that exception
            // reaches SaveData's handler and nothing is committed.
            Dictionary<int, int> fieldColumnIndex = new Dictionary<int, int>(); //kv - fieldId - tableColIndex
            foreach (var fld in cellDefines)
            {
                fieldColumnIndex.Add(fld.FieldDefine.ID, query.AddColumn(fld.FieldDefine));
            }

            NameValueSet keys = new NameValueSet();
            // The dimension key string is parsed into name/value pairs that become the query's
            // master keys, restricting the result to that key.
            keys.ParseString(dimensionKey);

            query.MasterKeys = keys;

            var resultTable = query.ExecuteQuery(Context);
            if (resultTable != null)
            {
                bool isInsertMode = false;
                // No matching row means the record is new: a row carrying the result's row
                // dimensions is appended, and writability is checked in insert mode instead of
                // update mode.
                if (resultTable.Count < 1)
                {
                    resultTable.AppendRow(new DimValueSet(resultTable.RowDimensions));
                    isInsertMode = true;
                }
                // Only row 0 is written, even if the query returned more than one row.
                foreach (var fld in cellDefines)
                {
                    var tableFields = resultTable[0].FieldsInfo;
                    var fldColIndex = tableFields.IndexOf(fld.FieldDefine);
                    // Fields the table reports as not writable are skipped without error and are
                    // not logged.
                    if (tableFields.GetCanWrite(fldColIndex, isInsertMode))
                    {
                        resultTable[0].SetAsString(fld.FieldDefine, fixedRegion[fld.Row + "_" + fld.Col].Value);
                        this.LogState(isInsertMode, dimensionKey, fld.FieldDefine);
                    }
                }
            }
            return resultTable;

        }

        /// <summary>
        /// Adds one change entry labelled "新增" in insert mode and "修改" otherwise, followed by the
        /// dimension key, field ID and field title.
        /// </summary>
        private void LogState(bool insertMode, string dimensionKey, FieldDefine fieldDefine)
        {
            _dataModifyInfo.Add(string.Format("{0}(主键：{1}，指标：{2}[{3}])",
                insertMode ? "新增" : "修改", dimensionKey, fieldDefine.ID, fieldDefine.Title));
        }

        /// <summary>
        /// Writes all collected entries as one data-operation log inside the current transaction,
        /// joined by CRLF and prefixed with the current user's name, tagged with the first task ID
        /// and the data area. Nothing is logged when no field was written.
        /// </summary>
        private void WriteLog(IQueryBlock block)
        {
            if (_dataModifyInfo.Count > 0)
            {
                var detail = string.Format("用户({0})在自定义录入中进行的数据操作：{1}",
                    Nep.Context.GetRolContext(Context).UserName,
                    string.Join("\r\n", _dataModifyInfo.ToArray()));
                Context.LogInsideTransaction(LogUtils.NewLogInfo(LogKind.DataOperate, "操作自定义录入数据",
                    detail, Nep.Context.GetRolContext(Context).UserID, Log_CustomDataInput,
                    block.QueryInfo.TaskIds[0], block.QueryInfo.DataArea));

                _dataModifyInfo.Clear();

            }
        }

        /// <summary>
        /// 设置FormData的实体视图查找器数据
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="entityViewFinder"></param>
        private FormData InitFormData(QueryData grid, ref Dictionary<string, string> entityViewFinder)
        {
            // Builds a fresh FormData whose region "00" holds one entry per editable cell, and
            // fills a map from "row_col" to a reference-picker string for cells whose field refers
            // to another field.
            FormData formData = new FormData();
            var fixedRegions = (FormDataFixed)formData.Fixed;
            var fixedRegion = (FormDataFixedRegion)fixedRegions[FixRegionId];

            List<CellDefine> cells = grid.GetEditedCells();
            foreach (var cell in cells)
            {
                var curCell = fixedRegion[cell.Row + "_" + cell.Col];
                // Reference fields store the enum code as value and its meaning as title, so the
                // saved value is the code rather than the displayed text; other fields store the
                // grid text as both.
                if (cell.FieldDefine.ReferField > 0)
                {
                    curCell.Value = cell.EnumCode;
                    curCell.Title = cell.EnumMean;
                }
                else
                {
                    curCell.Value = curCell.Title = grid.GridData.getCellData(cell.Col, cell.Row);
                }

                if (cell.FieldDefine != null && cell.FieldDefine.ReferField > 0)
                {
                    int referFieldId = cell.FieldDefine.ReferField;
                    // Resolves the referred field, then the default entity view of the table that
                    // owns it; if either lookup returns null the cell gets no finder entry.
                    var getter = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
                    var referField = getter.QueryFieldDefine(referFieldId);
                    if (referField != null)
                    {
                        var referEntityView = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().GetDefaultEntityViewByTable(referField.OwnerTableID);
                        if (referEntityView != null)
                        {
                            // The format puts the view ID first, so view 12 gives "12-", and a
                            // suffix is appended below.
                            var refEntityViewFinder = string.Format("{1}{0}", "-", referEntityView.ID);
                            // The suffix is chosen from AllowUndDeineCode, AllowMultSelect and
                            // AllowNotLeafNodeRefer. For example, view 12 with AllowUndDeineCode
                            // false, AllowMultSelect true and AllowNotLeafNodeRefer false gives
                            // "12-17". When both multi-select and non-leaf are set, the combined
                            // branch is taken first.
                            if (cell.FieldDefine.AllowUndDeineCode)
                            {
                                if (cell.FieldDefine.AllowMultSelect && cell.FieldDefine.AllowNotLeafNodeRefer)
                                {
                                    refEntityViewFinder += "27";
                                }
                                else if (cell.FieldDefine.AllowMultSelect)
                                {
                                    refEntityViewFinder += "25";
                                }
                                else if (cell.FieldDefine.AllowNotLeafNodeRefer)
                                {
                                    refEntityViewFinder += "26";
                                }
                                else
                                {
                                    refEntityViewFinder += "3";
                                }
                            }
                            else
                            {
                                if (cell.FieldDefine.AllowMultSelect && cell.FieldDefine.AllowNotLeafNodeRefer)
                                {
                                    refEntityViewFinder += "19";
                                }
                                else if (cell.FieldDefine.AllowMultSelect)
                                {
                                    refEntityViewFinder += "17";
                                }
                                else if (cell.FieldDefine.AllowNotLeafNodeRefer)
                                {
                                    refEntityViewFinder += "18";
                                }
                                else
                                {
                                    refEntityViewFinder += "2";
                                }
                            }
                            // Dictionary.Add throws on a repeated key, so each "row_col" may occur
                            // at most once among the edited cells.
                            entityViewFinder.Add(cell.Row + "_" + cell.Col, refEntityViewFinder);
                        }
                    }
                }
            }
            return formData;
        }

        /// <summary>
        /// Grid callback that can only clear CanModify, never set it, so a cell that is already
        /// read-only stays that way. Checks stop at the first one that locks the cell, except the
        /// period-writable check, which falls through to the state checks.
        /// </summary>
        private void SetCellStyle(CellDefine cellDefine, GridCell cell)
        {
            if (!cell.CanModify)
            {
                return;
            }
            //公式自动生成的字段不准修改
            if (!string.IsNullOrEmpty(cellDefine.FieldDefine.Calculation))
            {
                cell.CanModify = false;
                return;
            }

            if (!DataAuthority.CanWriteField(Context, cellDefine.FieldDefine))
            {
                cell.CanModify = false;
                return;
            }

            // The field code is matched as a substring of the whole key string, so any occurrence
            // of the code anywhere in the key locks the cell.
            if (!string.IsNullOrEmpty(cellDefine.DimisionKey) && cellDefine.DimisionKey.IndexOf(cellDefine.FieldDefine.Code) >= 0)
            {
                cell.CanModify = false;
                return;
            }

            NameValueSet keys = new NameValueSet();
            keys.ParseString(cellDefine.DimisionKey);

            // Needs at least two key parts, one of them named "时期"; a key with fewer parts, or
            // without that name, locks the cell.
            if (keys.Count > 1)
            {
                var indexTime = keys.IndexOfName("时期");

                if (indexTime >= 0)
                {
                    // The entity is taken from whichever of the first two positions is not the
                    // period: period at 0 gives entity at 1, and period at 1 or later gives entity
                    // at 0.
                    var indexEntity = (indexTime == 0) ? 1 : 0;

                    var periodEntity = (string)keys[indexTime];
                    var entityKey = (string)keys[indexEntity];

                    //判断加载的时期是否可以修改
                    if (!ViewGetter.IsCurrentPeriodCanWrite(GatherEntity.TaskId, periodEntity))
                    {
                        // Does not return, so the state checks below still run; they can only lock
                        // the cell too, so the outcome is the same.
                        cell.CanModify = false;
                    }

                    RolDataState state = DataUploadManager.Instance.GetEntityState(GatherEntity.TaskId, periodEntity, this.GatherEntity.DataArea, entityKey, null);
                    // Entities already validated at entity or task level are locked.
                    if (state == RolDataState.EntityValidated
                        || state == RolDataState.TaskValidated)
                    {
                        cell.CanModify = false;
                        return;
                    }

                    // With no recorded state, the cell stays editable only if the task has a
                    // default entity view and the entity is valid on that period.
                    if (state == RolDataState.Unknown)
                    {
                        var entityView = EntityUtil.GetDefaultEntityView(Context, GatherEntity.TaskId);

                        if (entityView == null)
                        {
                            cell.CanModify = false;
                            return;
                        }
                        if (_defaultDataAssist == null)
                        {
                            _defaultDataAssist = DefaultDataAccessProvider.NewSimpleAccess(Context);
                        }
                        // For example, entity "A01" on period "P" uses cache key "A01_P", so later
                        // cells with the same pair reuse the first answer.
                        string key = entityKey + "_" + periodEntity;
                        if (!_unitValidCache.ContainsKey(key))
                        {
                            _unitValidCache.Add(key, _defaultDataAssist.IsEntityValidOnPeriod(this.GatherEntity.DataArea, keys.GetName(indexEntity), entityKey, periodEntity, GatherEntity.TaskId));
                        }
                        if (!_unitValidCache[key])
                        {
                            cell.CanModify = false;
                            return;
                        }
                    }
                }
                else
                {
                    //没有维度选择时期维度时
                    cell.CanModify = false;
                    return;
                }
            }
            else
            {
                cell.CanModify = false;
            }
        }


        /// <summary>
        /// Returns a query block built from the stored "QueryItem", creating and storing one from
        /// GetBlockItem when none exists. The block gets the same task, data area, range and empty
        /// condition drags that RefreshGridData sets, and the item's Guid is left unchanged.
        /// </summary>
        private IQueryBlock GetQueryBlockByProvider()
        {
            QueryBlockItem queryItem = new QueryBlockItem();
            if (Provider["QueryItem"] == null)
            {
                queryItem = this.GetBlockItem();
                Provider["QueryItem"] = queryItem;
            }
            else
            {
                queryItem = Provider.Value<QueryBlockItem>("QueryItem");
            }
            IQueryBlock queryBlock = QueryBlockItemService.ItemToBlock(queryItem);
            queryBlock.QueryInfo = new QueryInfo();
            queryBlock.QueryInfo.ConditionDrags = new QueryDragDefine[] { };
            queryBlock.QueryInfo.TaskIds = new int[] { GatherEntity.TaskId };
            queryBlock.QueryInfo.DataArea = GatherEntity.DataArea;
            queryBlock.QueryInfo.Range = GatherEntity.TaskId.ToString();

            return queryBlock;
        }

        /// <summary>
        /// Exports the whole result, not just the visible page: the query is reloaded at 40000 rows
        /// per page and each page becomes one sheet. Errors are stored under "AlertMessage".
        /// </summary>
        private void Export()
        {
            try
            {
                var queryBlock = this.GetQueryBlockByProvider();
                QueryData grid = new QueryDig(Context, queryBlock.QueryInfo.TaskIds, GatherEntity.DataArea, queryBlock, ExportPageRowCount, 0, DigInfo.Empty).QueryData;
                grid.LoadData(Context, 0);

                // With 3 pages the sheets are named "<base>_1", "<base>_2" and "<base>_3"; a
                // single page keeps the bare base name, and zero pages leave the sheet dictionary
                // empty.
                int pages = grid.GetQueryDataPageCount(Context, GatherEntity.DataArea, queryBlock, ExportPageRowCount);

                string sheetname = "汇总明细查询";
                // The "history" gather type changes the base name used for both the sheets and the
                // file.
                if (GatherGrid.GatherType == "history")
                {
                    sheetname = "历史数据查询";
                }
                string filename = sheetname;

                System.Collections.Generic.Dictionary<string, GridData> girddata = new System.Collections.Generic.Dictionary<string, GridData>();
                ExportExcelParameter param = new ExportExcelParameter(sheetname, null, null);
                param.IsZip = false;

                GridData grid2;
                for (int page = 0; page < pages; page++)
                {
                    grid.LoadData(Context, page);
                    if (pages > 1)
                    {
                        sheetname = filename + "_" + Convert.ToString(page + 1);
                    }
                    grid2 = grid.GridData;
                    girddata.Add(sheetname, grid2);
                }

                IExportManager export = new ExportManager(true);
                byte[] outByte = new byte[0];
                string message = export.ExportExcels(param, girddata, ref outByte);
                // A null message with no bytes is reported as no data; otherwise the export
                // manager's message is passed on as is, which may be null. "ExcelData" is set in
                // both cases.
                if (message == null && outByte.Length == 0)
                {
                    Provider["ExportMessage"] = "无数据导出！";
                }
                else
                {
                    Provider["ExportMessage"] = message;
                }
                Provider["ExcelData"] = outByte;
            }
            catch (Exception exp)
            {
                Provider["AlertMessage"] = exp.Message;
            }
        }

        /// <summary>
        /// 8.0版任务日志界面重构使用
        /// </summary>
        private void GetPeriodItems()
        {
            // Fills "PeriodItems" with every row of the task's period entity view as of the
            // current time, keeping caption, key data and select info in parallel lists at the
            // same index. The selected index is the position of GatherEntity.Period among the
            // keys, or -1 if it is absent. With no rows, "PeriodItems" is left untouched.
            var periodView = GetPeriodViewDefine(GatherEntity.TaskId, Context);
            IEntityQuery query = EntityUtil.NewEntityQuery(Context, periodView, DateTime.Now);
            // The table is disposed by the using block after its rows have been copied into the
            // lists.
            using (IEntityTable table = query.ExecuteReader(Context))
            {
                var rows = table.GetAllRows();

                if (rows.Count == 0)
                {
                    return;
                }

                var items = new ListItems();
                items.Items = new List<string>();
                items.KeyData = new List<string>();
                items.EntitySelectInfo = new List<string>();

                foreach (IDataRow row in rows)
                {
                    items.Items.Add(row.RowCaption);
                    items.KeyData.Add(row.EntityKeyData);
                    items.EntitySelectInfo.Add(row.EntitySelectInfo);
                }
                items.SelectedIndex = items.KeyData.IndexOf(GatherEntity.Period);
                Provider["PeriodItems"] = items;
            }
        }

        /// <summary>
        /// Builds the query definition shown in the grid and converts it to a storable
        /// QueryBlockItem. Drags are added in this order: entity, any extra dimension drags, float
        /// detail, fields, then period. Transposing afterwards swaps rows and columns on all of
        /// them.
        /// </summary>
        public QueryBlockItem GetBlockItem()
        {
            var helper = new GatherDetailHelper();
            var block = new QueryBlock();

            bool isUsedByEFDC = false;

            if (Provider["IsUsedByEFDC"] != null)
            {
                isUsedByEFDC = (bool)Provider["IsUsedByEFDC"];
            }

            if (isUsedByEFDC)
            {
                // EFDC mode uses 0 rows per page, and RefreshGridData then sets PageCount to the
                // full row count.
                block.PageRowCount = 0;
            }
            else
            {
                block.PageRowCount = PerPageCount;
            }

            block.IsShowPage = true;

            // Each build gets a new Guid, so every new item differs from any earlier one.
            block.Guid = System.Guid.NewGuid().ToString();
            block.BlockName = "ShowDataDetail";
            block.BlockId = -9999;
            string condition = "";
            Dictionary<int, Dictionary<int, List<string>>> balanceParam = null;
            Dictionary<int, int> unitParam = null;

            // Besides the field drag, the helper returns the block condition, the balance and unit
            // parameters later passed to CreateEntityDrags, and a float-node flag where 1 means a
            // float region exists.
            var dimdrag = helper.GenreateFieldSelectItems(Context, GatherEntity.SamePeriodLinks, CalculateType.NoCalculate
                , GatherEntity.Period, GatherEntity.TaskId, out condition, out balanceParam, out unitParam, out int hasFloatNode);

            QueryDragDefine floatDrag = null;
            if (hasFloatNode == 1)//有浮动区
            {
                floatDrag = new QueryDragDefine();
                floatDrag.BlockId = block.BlockId;
                floatDrag.LayoutType = QueryLayoutType.Row;
                floatDrag.DragType = QueryDragType.FloatField;
                floatDrag.ViewId = 0;
                floatDrag.Title = "浮动明细";
                floatDrag.RefFields = "";
                floatDrag.RefFieldId = 0;
                floatDrag.SelectList = new string[] { "" };
            }
            QueryDragDefine entitydrag = null;
            if (isUsedByEFDC)
            {
                entitydrag = helper.GenreateEntitySelectItemByEFDC(Context, GatherEntity.EntityViewId, GatherEntity.SelectedEntity, GatherEntity.Period, GatherEntity.TaskId);
            }
            else
            {
                entitydrag = helper.GenreateEntitySelectItems(Context, GatherEntity.EntityViewId, GatherEntity.SelectedEntity,
                    (int)GatherGrid.ShowDirectChildOnly, GatherEntity.Period, GatherEntity.TaskId);
            }

            entitydrag.HasSelectItem = true;

            block.QueryDrags.Add(entitydrag);

            QueryDragDefine[] dims = helper.CreateEntityDrags(Context, GatherEntity.TaskId, balanceParam, unitParam);

            if (!string.IsNullOrEmpty(condition))
            {
                block.BlockCondition = condition;
            }

            // When extra dimension drags exist, fields go to columns and entities to rows, and the
            // condition from the helper is dropped.
            if (dims != null && dims.Count() > 0)
            {
                dimdrag.LayoutType = QueryLayoutType.Column;
                entitydrag.LayoutType = QueryLayoutType.Row;
                foreach (QueryDragDefine drag in dims)
                {
                    drag.BlockId = block.BlockId;
                    block.QueryDrags.Add(drag);
                }
                block.BlockCondition = "";
            }

            //有浮动区
            if (hasFloatNode == 1)
            {
                block.QueryDrags.Add(floatDrag);
            }

            // A negative hasFloatNode value clears the block condition, so the condition from
            // GenreateFieldSelectItems is kept for values of 0 or more.
            if (hasFloatNode < 0)
            {
                block.BlockCondition = "";
            }

            dimdrag.BlockId = block.BlockId;
            dimdrag.Id = 1;

            entitydrag.BlockId = block.BlockId;
            dimdrag.Id = 2;
            dimdrag.HasSelectItem = true;

            block.QueryDrags.Add(dimdrag);
            // The period drag's select code and title come from GetPeriod, run for
            // GatherEntity.Period on the view returned by FindEntityView.
            var periodEntityView = helper.FindPeriodViewDefine(Context, helper.GetTaskDefineById(GatherEntity.TaskId, Context));
            var periodDrag = helper.GeneratePeriodSelectItemsByGatherType(Context, periodEntityView.ID, GatherEntity.Period, GatherGrid.GatherType, GatherEntity.SelectedPeriod, GatherEntity.TaskId);
            var periodViewDefine = GatherDetailHelper.FindEntityView(GatherEntity.TaskId, 1, Context);
            var periodTitle = GatherDetailHelper.GetPeriod(Context, periodViewDefine.ID, GatherEntity.Period, out string selectTitle, GatherEntity.TaskId);
            periodDrag.SelectCode = periodTitle;
            periodDrag.SelectTitle = selectTitle;

            periodDrag.BlockId = block.BlockId;
            periodDrag.Id = 3;

            block.QueryDrags.Add(periodDrag);

            block.BlockType = "grid";
            block.ShowZero = GatherGrid.IsShowZero;
            block.Height = 400;
            block.Width = 600;
            block.PosX = 10;
            block.PosY = 10;

            //转置显示
            if (GatherGrid.IsTranspose)
            {
                // Drags with any other layout type are left unchanged.
                foreach (QueryDragDefine qdd in block.QueryDrags)
                {
                    if (qdd.LayoutType == QueryLayoutType.Column)
                    {
                        qdd.LayoutType = QueryLayoutType.Row;
                    }
                    else if (qdd.LayoutType == QueryLayoutType.Row)
                    {
                        qdd.LayoutType = QueryLayoutType.Column;
                    }
                }
            }

            return QueryBlockItemService.BlockToItem(block);
        }

        /// <summary>
        /// 原先的方法
        /// </summary>
        /// <param name="showItems"></param>
        private bool HasPerod(Dictionary<string, ShowItem> showItems)
        {
            // Returns true only if every key in showItems names a data link whose field belongs to
            // a table with a period-typed business key, or names no link at all; empty input
            // returns true. Keys must parse as integers because Int32.Parse throws otherwise, and
            // a link expression that is not an integer counts as having no period.
            bool isTrue = false;
            foreach (var item in showItems.Keys)
            {
                isTrue = false;
                var linkDefine = ViewGetter.QueryDataLinkDefine(Int32.Parse(item));
                if (linkDefine != null)
                {
                    int fieldId;
                    if (Int32.TryParse(linkDefine.LinkExpression, out fieldId))
                    {
                        var field = DataGetter.QueryFieldDefine(fieldId);
                        var table = DataGetter.QueryTableDefine(field.OwnerTableID);
                        var keyIds = table.BizKeyFieldsID;

                        foreach (var keyId in keyIds)
                        {
                            var keyField = DataGetter.QueryFieldDefine(keyId);
                            if (keyField.ValueType == FieldValueType.Period)
                            {
                                isTrue = true;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    isTrue = true;//当查询项为计算公式生成时，为计算公式生成的项添加时期区
                }
                if (!isTrue)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A new factory instance is created on every access; the same holds for DataGetter.
        /// </summary>
        private IRunTimeViewController ViewGetter
        {
            get
            {
                return ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController();
            }
        }

        private IDataDefinitionsRuntimeController DataGetter
        {
            get
            {
                return DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            }
        }

        /// <summary>
        /// 取得时期实体视图
        /// </summary>
        /// <param name="taskId"></param>
        /// <param name="rolContext"></param>
        /// <returns></returns>
        private EntityViewDefine GetPeriodViewDefine(int taskId, IContext rolContext)
        {
            //根据任务的主实体视图顺序来判断哪个是时期实体视图

            var task = DefaultDataAccessProvider.NewRunTimeViewCtlWithAuthority(rolContext).QueryTaskDefine(taskId);
            // Returns the first master entity view, in the task's order, whose table is a period
            // entity, and throws ApplicationException when none qualifies.
            var access = DefaultDataAccessProvider.NewSimpleAccess(rolContext);
            int[] masterEntities = task.MasterEntitiesID;
            int viewId = 0;

            var defineManager = DataDefinitionsManagerFactory.NewInstance();
            var viewController = defineManager.GetEntityViewRuntimeController();
            EntityViewDefine periodView = null;
            for (int i = 0; i < masterEntities.Length; i++)
            {
                periodView = viewController.QueryEntityView(masterEntities[i]);
                if (access.IsPeriodEntity(periodView.TableID))
                {
                    viewId = masterEntities[i];
                    break;
                }
            }

            if (viewId == 0)
            {
                throw new ApplicationException("获取实体视图失败。");
            }

            return periodView;
        }

    }
}
