/*
 * Orders grid regions, keeps their record positions in step with row edits, and loads floating
 * regions' data page by page in the background. RegionMgr registers regions by Id. On first use it
 * turns each floating region's page tag into RegionDataLoadInfo entries, one per page, kept in a
 * list whose last element is loaded next. BackLoad starts a worker thread that takes entries and
 * hands each one to the supplied getter delegate, and LoadByRow moves a requested page to the end
 * so it is fetched next. A lock on _syncRoot guards the queue and the Loading flag shared with the
 * worker, and each run carries a TaskInfo whose flag cancels it.
 */
using System;
using CaltaFen.ROL.UI.Controls.Grid;

namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// Nulls sort first. Regions with the same RecDir compare by Top when it is 1 and by Left when
    /// it is 2. A RecDir 0 region precedes a region of any other kind, and two different nonzero
    /// RecDir values throw.
    /// </summary>
    public class RegionComparer : System.Collections.Generic.IComparer<IRegionInfo>
    {
        #region IComparer<DataRegionInfo> Members

        public int Compare(IRegionInfo x, IRegionInfo y)
        {
            if (x == null)
            {
                return y == null ? 0 : -1;
            }
            if (y == null)
                return 1;

            if (x.RecDir == y.RecDir && x.RecDir == 1)
            {
                if (x.Top < y.Top)
                    return -1;
                else if (x.Top == y.Top)
                    return 0;
                return 1;
            }

            if (x.RecDir == y.RecDir && x.RecDir == 2)
            {
                if (x.Left < y.Left)
                    return -1;
                else if (x.Left == y.Left)
                    return 0;
                return 1;
            }

            // Two RecDir 0 regions order by Left, then Top, Bottom and Right; 0 is returned only
            // when all four edges match.
            if (x.RecDir == y.RecDir && x.RecDir == 0)
            {
                if (x.Left != y.Left)
                    return x.Left < y.Left ? -1 : 1;
                if (x.Top != y.Top)
                    return x.Top < y.Top ? -1 : 1;
                if (x.Bottom != y.Bottom)
                    return x.Bottom < y.Bottom ? -1 : 1;
                if (x.Right != y.Right)
                    return x.Right < y.Right ? -1 : 1;
                return 0;
            }

            // For mixed kinds, the RecDir 0 side always sorts first; for example, RecDir 0 against
            // RecDir 2 returns -1.
            if (x.RecDir == 0)
                return -1;
            if (y.RecDir == 0)
                return 1;

            // Reached only for two different nonzero RecDir values, such as 1 and 2.
            throw new Exception("DataRegionCompareError: Different RegionKind");
        }

        #endregion
    }

    internal class RegionMgr
    {
        /// <summary>
        /// Called on the worker thread for each page; it returns true when the page was loaded and
        /// reports isTaskHost. When it is null, BackLoad never starts a run.
        /// </summary>
        private readonly DelegateGetFloatData _dataGetter;
        public FormDataFixed CurFormSetting { get; set; }
        public bool Loading { get; set; }
        public string LoadTaskId { get; set; }

        public RegionMgr(DelegateGetFloatData dataGetter)
        {
            _dataGetter = dataGetter;
        }

        /// <summary>
        /// Regions in registration order, plus an index by Id. AddRegion appends to the list before
        /// Dictionary.Add, which throws on a repeated Id after the region is already in the list.
        /// </summary>
        private readonly System.Collections.Generic.List<RegionExtInfo> _regionList = new System.Collections.Generic.List<RegionExtInfo>();
        private readonly System.Collections.Generic.Dictionary<string, RegionExtInfo> _regionFinder = new System.Collections.Generic.Dictionary<string, RegionExtInfo>();

        internal void AddRegion(RegionExtInfo regionInfo)
        {
            _regionList.Add(regionInfo);
            _regionFinder.Add(regionInfo.Id, regionInfo);
        }

        /// <summary>
        /// An unknown Id returns null instead of throwing.
        /// </summary>
        internal RegionExtInfo FindRegion(string regionId)
        {
            RegionExtInfo regionExt;
            _regionFinder.TryGetValue(regionId, out regionExt);
            return regionExt;
        }

        /// <summary>
        /// Pending pages. The worker takes from the end, so the last element is next; null means
        /// the queue has not been built for the current regions.
        /// </summary>
        private System.Collections.Generic.List<RegionDataLoadInfo> _loadDatas;
        private System.Threading.Thread _loadThread;
        /// <summary>
        /// Maps the key from GetLoadDataInfoKey to its entry, so LoadByRow can find a page.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, RegionDataLoadInfo> _loadDataInfoFinder =
            new System.Collections.Generic.Dictionary<string, RegionDataLoadInfo>();

        /// <summary>
        /// Builds the queue once, from floating regions only, reading each region's page tag from
        /// CurFormSetting. Reversing the list puts the first region's first page at the end, so
        /// pages load in registration order and then page order.
        /// </summary>
        private void InitLoadDatas()
        {
            if (null != _loadDatas) return;
            _loadDatas = new System.Collections.Generic.List<RegionDataLoadInfo>();
            foreach (var item in _regionList)
            {
                if(item.IsFloat == false) continue;
                foreach (var regionDataLoadInfo in item.GetAllLoadInfo(CurFormSetting))
                {
                    _loadDatas.Add(regionDataLoadInfo);
                    _loadDataInfoFinder.Add(GetLoadDataInfoKey(regionDataLoadInfo), regionDataLoadInfo);
                }
            }
            _loadDatas.Reverse();
        }

        private string GetLoadDataInfoKey(RegionDataLoadInfo loadInfo)
        {
            var regionId = loadInfo.RegionId;
            return GetLoadDataInfoKey(regionId.ToString(), loadInfo.CurPageIdx);
        }

        /// <summary>
        /// Joins the region id and page index with a hyphen; for example, region 12, page 3 gives
        /// "12-3".
        /// </summary>
        private string GetLoadDataInfoKey(string regionId, int recIndex)
        {
            return regionId + "-" + recIndex;
        }

        /// <summary>
        /// Appends the entry so the worker takes it next, and reads the current last element, so
        /// the queue must hold at least one entry. Nothing is added if the entry is already loaded,
        /// already last, or _cancelLoaded is set. The earlier copy stays in the list and is removed
        /// once that page is marked loaded.
        /// </summary>
        private void SetLoadPriority(RegionDataLoadInfo loadInfo)
        {
            if (_cancelLoaded) return;
            if (loadInfo.PagesLoaded) return;
            var key = GetLoadDataInfoKey(loadInfo);
            var lastKey = GetLoadDataInfoKey(_loadDatas[_loadDatas.Count - 1]);
            if (key == lastKey) return;
            _loadDatas.Add(loadInfo);
        }

        /// <summary>
        /// Starts one worker run and returns its task id. It returns null when a run is active,
        /// when the built queue is empty, when no getter was given, or when the thread fails to
        /// start. A queue that is not yet built does not block the start, because the worker builds
        /// it.
        /// </summary>
        public string BackLoad()
        {
            lock (_syncRoot)
            {
                if (Loading) return null;
                if (null != _loadDatas && 0 == _loadDatas.Count) return null;
                if (null == _dataGetter) return null;

                try
                {
                    _cancelLoaded = false;
                    _curTaskInfo = new TaskInfo();
                    _loadThread = new System.Threading.Thread(BackLoadDataStart)
                    {
                        Name = System.Guid.NewGuid().ToString()
                    };
                    // Set under the lock before Start, so a second BackLoad call cannot launch a
                    // parallel worker.
                    Loading = true;
                    _loadThread.Start(_curTaskInfo);
                    return _curTaskInfo.TaskId;
                }
                catch (Exception ex)
                {
                    Loading = false;
                    WriteException(ex);
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the queue if needed, then on each pass reads the last entry under the lock and
        /// calls the getter outside it. Because of this, LoadByRow can move another page to the end
        /// while a page is being fetched.
        /// </summary>
        private void BackLoadDataStart(object args)
        {
            try
            {
                var taskInfo = (TaskInfo)args;
                bool isTaskHost;
                lock (_syncRoot)
                {
                    InitLoadDatas();
                    if (null == _loadDatas || _loadDatas.Count == 0) return;
                }
                while (true)
                {
                    RegionDataLoadInfo loadInfo;
                    lock (_syncRoot)
                    {
                        if (null == _loadDatas || _loadDatas.Count == 0) break;
                        if (taskInfo.IsCanceled) return;
                        var curIndex = _loadDatas.Count - 1;
                        loadInfo = _loadDatas[curIndex];
                        // Removes loaded entries here, including earlier copies left by
                        // SetLoadPriority; a page loaded on this pass is removed on the next pass.
                        if (loadInfo.PagesLoaded)
                        {
                            _loadDatas.RemoveAt(curIndex);
                            continue;
                        }
                    }
                    // A false result leaves the entry in place, so the same page is tried again on
                    // the next pass. When isTaskHost is also set, the task is marked canceled and
                    // the loop returns at the next cancel check.
                    if ((!_dataGetter(taskInfo.TaskId, loadInfo, out isTaskHost)))
                    {
                        if (isTaskHost)
                        {
                            taskInfo.IsCanceled = true;
                        }
                        continue;
                    }

                    loadInfo.PagesLoaded = true;
                }

                // Called once with a null task id and null load info after the loop ends. A run
                // that sees its cancel flag while entries remain returns before this call.
                _dataGetter(null, null, out isTaskHost);
            }
            catch (Exception ex)
            {
                WriteException(ex);
            }
            finally
            {
                // Loading is cleared even after an error, unless a newer task has started, so the
                // next BackLoad can start.
                lock (_syncRoot)
                {
                    if (ReferenceEquals(args, _curTaskInfo))
                        Loading = false;
                }
            }
        }

        private readonly object _syncRoot = new object();
        /// <summary>
        /// The run whose end may clear Loading; each BackLoad replaces it.
        /// </summary>
        private TaskInfo _curTaskInfo;
        private bool _cancelLoaded;
        /// <summary>
        /// Only sets a flag on the current run. The worker checks the flag before taking each
        /// entry, so a page already being fetched still completes.
        /// </summary>
        public void CancelLoad()
        {
            if (null != _curTaskInfo)
            {
                _curTaskInfo.IsCanceled = true;
            }
        }

        /// <summary>
        /// Holds one run's id and cancel flag. The worker keeps its own reference, so a canceled
        /// run stays canceled even after BackLoad creates a newer one.
        /// </summary>
        private class TaskInfo
        {
            public string TaskId { get; internal set; }

            public TaskInfo()
            {
                this.TaskId = System.Guid.NewGuid().ToString();
            }

            public bool IsCanceled;
        }

        private void WriteException(Exception ex)
        {
            // Appends to err.log under the application path. The writer is closed even if a write
            // fails, and a log that cannot be opened is skipped.
            System.IO.StreamWriter sw = null;
            try
            {
                sw = new System.IO.StreamWriter(CaltaFen.XBRL.TaxonomyService.Config.AppPath + "err.log", true, System.Text.Encoding.UTF8);
                sw.WriteLine("===============================" + DateTime.Now.ToString("M/d/yyyy hh:mm:ss tt") + "================================================");
                sw.WriteLine(ex.Message + "\n\nStack Trace:\n" + ex.StackTrace);
            }
            catch
            {
                // ignored
            }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }

        /// <summary>
        /// Builds the queue if needed and moves the entry matching the region id and page index to
        /// the end. It then calls BackLoad, which starts a worker only if none is running; a
        /// running worker picks up the moved entry on its next pass. A key with no entry only
        /// triggers BackLoad.
        /// </summary>
        public void LoadByRow(string regionId, int recPageStartIndex)
        {
            lock (_syncRoot)
            {
                InitLoadDatas();
                var key = GetLoadDataInfoKey(regionId, recPageStartIndex);

                RegionDataLoadInfo loadInfo;
                if (_loadDataInfoFinder.TryGetValue(key, out loadInfo))
                {
                    SetLoadPriority(loadInfo);
                }
            }
            BackLoad();
        }

        /// <summary>
        /// Passes deleted grid rows to each floating region so that its record start and count stay
        /// aligned.
        /// </summary>
        public void FixDelRows(int[] delRows)
        {
            foreach (var item in _regionList)
            {
                if(!item.IsFloat) continue;
                item.FixDelRows(delRows);
            }
        }

        /// <summary>
        /// Passes an insertion of rowCount rows at rowStartIdx to each floating region.
        /// </summary>
        public void FixAddRows(int rowStartIdx, int rowCount)
        {
            foreach (var item in _regionList)
            {
                if (!item.IsFloat) continue;
                item.FixAddRows(rowStartIdx, rowCount);
            }
        }

        /// <summary>
        /// Resets for a new set of regions. It cancels the current run, clears Loading so the next
        /// BackLoad can start at once, and drops the queue so it is rebuilt from regions added
        /// afterwards. An old worker stops at its next check of the queue or its cancel flag.
        /// </summary>
        internal void ReInit()
        {
            lock (_syncRoot)
            {
                Loading = false;
                CancelLoad();
                _cancelLoaded = false;
                _loadDataInfoFinder.Clear();
                _regionList.Clear();
                _regionFinder.Clear();
                if (null != _loadDatas)
                {
                    _loadDatas.Clear();
                    _loadDatas = null;
                }
            }
        }
    }

    /// <summary>
    /// Mutable copy of a region's layout, plus the record position fields that the row fixers
    /// adjust and the paging entries built from the form's page tag.
    /// </summary>
    public class RegionExtInfo : IRegionInfo
    {
        private System.Collections.Generic.List<RegionDataLoadInfo> _loadInfos;
        public int FormId { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int CardInputFormID { get; set; }
        public bool IsFloat { get; set; }
        public int RecDir { get; set; }
        public string Id { get; set; }
        public string Title { get; set; }
        public int RecSpan { get; set; }
        public int RecLeastCount { get; set; }

        public int RecStart { get; set; }
        public int LastRecIdx { get; set; }
        public int RecCount { get; set; }
        /// <summary>
        /// Fixed page size of 100, used to split a region's records into load entries.
        /// </summary>
        private int _pageSize = 100;
        public int PageSize
        {
            get { return _pageSize; }
        }

        /// <summary>
        /// ExcelGrid自增属性
        /// </summary>
        public object RegionData { get; set; }
        private RegionExtInfo()
        {
            RecDir = 1; // 缺省: 下拉
        }

        /// <summary>
        /// Copies the layout fields from the given region; RecStart, RecCount, LastRecIdx and
        /// RegionData keep their defaults.
        /// </summary>
        public RegionExtInfo(IRegionInfo regionInfo)
            : this()
        {
            FormId = regionInfo.FormId;
            Left = regionInfo.Left;
            Right = regionInfo.Right;
            Top = regionInfo.Top;
            Bottom = regionInfo.Bottom;
            CardInputFormID = regionInfo.CardInputFormID;
            Id = regionInfo.Id;
            Title = regionInfo.Title;
            RecSpan = regionInfo.RecSpan;
            RecLeastCount = regionInfo.RecLeastCount;
            RecDir = regionInfo.RecDir;
            IsFloat = regionInfo.IsFloat;
        }

        /// <summary>
        /// 处理删除行
        /// </summary>
        public void FixDelRows(int[] delRows)
        {
            // Reads deleted rows from last to first. A row before RecStart shifts the block up by
            // one, a row inside the block removes one record for every RecSpan counted rows, and a
            // row past the block changes nothing. For example, with RecStart 10, RecSpan 2,
            // RecCount 5 and deleted rows 3, 12 and 13: rows 13 and 12 remove one record, then row
            // 3 moves RecStart to 9.
            if (null == delRows || delRows.Length == 0) return;
            int curCount = 0;
            for (var i = delRows.Length - 1; i >= 0; i--)
            {
                var curRow = delRows[i];
                if (curRow < RecStart)
                {
                    RecStart--;
                    LastRecIdx--;
                    continue;
                }
                if (curRow < RecStart + RecCount * RecSpan)
                {
                    if ((++curCount) % RecSpan == 0)
                        RecCount--;
                    continue;
                }
            }
        }

        /// <summary>
        /// 处理插入行
        /// </summary>
        public void FixAddRows(int rowStartIdx, int rowCount)
        {
            // An insertion before RecStart moves the block down by rowCount. An insertion inside
            // the block, or directly after its last row, grows RecCount by whole records only; for
            // example, RecSpan 3 and rowCount 7 adds 2. Insertions further down change nothing.
            if (rowStartIdx < RecStart)
            {
                RecStart += rowCount;
                return;
            }
            if (rowStartIdx <= RecStart + RecCount * RecSpan)
            {
                RecCount += rowCount / RecSpan;
            }
        }

        /// <summary>
        /// Builds the region's load entries on the first call and returns that cached list, loaded
        /// entries included.
        /// </summary>
        public System.Collections.Generic.List<RegionDataLoadInfo> GetAllLoadInfo(FormDataFixed formPageTag)
        {
            InitAllRegionLoadInfo(formPageTag);
            var loadInfor = new System.Collections.Generic.List<RegionDataLoadInfo>();

            foreach (var item in this._loadInfos)
            {
                if (item.PagesLoaded == false)
                {
                    loadInfor.Add(item);
                }
            }

            return _loadInfos;
        }


        /// <summary>
        /// Reads this region's page tag, whose values are strings parsed with int.Parse, so a
        /// non-numeric value throws FormatException. A PageCount below 2 returns null, which leaves
        /// the region with no load entries.
        /// </summary>
        private RegionDataLoadInfo GetRegionLoadInfo(FormDataFixed formPageTag)
        {
            var regionInfo = new RegionDataLoadInfo(_pageSize);
            var pageData = (PageCountTag)formPageTag[this.Id];
            var recCount = int.Parse(pageData.PageCount);
            if (recCount < 2) return null;
            var pageSize = int.Parse(pageData.PageSize);
            // Splits the tag's PageSize into whole 100-row pages and a remainder: 250 gives
            // PageStart 2 and RecRemain 50, and 80 gives PageStart 0 and RecRemain 80.
            if (pageSize <= _pageSize)
            {
                regionInfo.PageStart = 0;
                regionInfo.RecRemain = pageSize % _pageSize;
            }
            else
            {
                regionInfo.PageStart = pageSize / _pageSize;
                regionInfo.RecRemain = pageSize % _pageSize;
            }
            // Number of pages for the tag's RecCount, rounded up; for example, 1050 records give
            // 11 pages.
            regionInfo.PageCount = (int.Parse(pageData.RecCount) / _pageSize) + (int.Parse(pageData.RecCount) % _pageSize == 0 ? 0 : 1);
            regionInfo.CurPageIdx = regionInfo.PageStart;
            // The region Id must be a numeric string.
            regionInfo.RegionId = int.Parse(Id);
            return regionInfo;
        }

        /// <summary>
        /// Runs once per instance. The first entry starts at PageStart, and one more is added for
        /// each later page index below PageCount; for example, PageStart 2 and PageCount 11 give
        /// entries for pages 2 through 10.
        /// </summary>
        private void InitAllRegionLoadInfo(FormDataFixed formPageTag)
        {
            if (null != _loadInfos) return;
            _loadInfos = new System.Collections.Generic.List<RegionDataLoadInfo>();
            var regionInfo = GetRegionLoadInfo(formPageTag);
            if (null == regionInfo) return;
            if (regionInfo.FormId == 0)
                regionInfo.FormId = FormId;
            _loadInfos.Add(regionInfo);
            for (var i = regionInfo.CurPageIdx + 1; i < regionInfo.PageCount; i++)
            {
                var info = new RegionDataLoadInfo(_pageSize)
                               {
                                   FormId = FormId,
                                   CurPageIdx = i,
                                   PageCount = regionInfo.PageCount,
                                   PageStart = regionInfo.PageStart,
                                   RecRemain = regionInfo.RecRemain,
                                   RegionId = regionInfo.RegionId
                               };
                _loadInfos.Add(info);
            }
        }
    }
}
