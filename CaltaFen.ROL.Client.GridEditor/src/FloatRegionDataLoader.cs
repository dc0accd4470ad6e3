/*
 * Tracks a grid's regions and fetches the remaining pages of floating regions on a background
 * thread, one page per call to a supplied getter delegate. On the first load request, RegionMgr
 * asks each floating RegionExtInfo for one RegionDataLoadInfo per page still to fetch, then stacks
 * them so the earliest page is on top. BackLoad starts a worker that takes entries under a shared
 * lock, calls the getter outside the lock and marks each entry loaded. LoadByRow pushes a chosen
 * page to the top so it is fetched next. CurFormSetting must be set before the first load, and
 * ReInit clears everything for a new form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaltaFen.ROL.UI.Controls.Grid;
using System.Threading;
using System.IO;

namespace CaltaFen.ROL.Client.GridEditor
{
    internal class RegionMgr
    {
        readonly DelegateGetFloatData _dataGetter;
        /// <summary>
        /// Used as a stack: the worker always takes the last element. It stays null until the first
        /// load request builds it.
        /// </summary>
        private List<RegionDataLoadInfo> _loadDatas;

        public FormDataFixed CurFormSetting { get;set;}

        private readonly List<RegionExtInfo> _regionList = new List<RegionExtInfo>();
        private readonly Dictionary<string, RegionExtInfo> _regionFinder = new Dictionary<string, RegionExtInfo>();
        /// <summary>
        /// Maps keys such as "12-3" (region 12, page index 3) to the entry built for that page, so
        /// LoadByRow can find it.
        /// </summary>
        private readonly Dictionary<string, RegionDataLoadInfo> _loadDataInfoFinder = new Dictionary<string, RegionDataLoadInfo>();

        public RegionMgr(DelegateGetFloatData dataGetter)
        {
            _dataGetter = dataGetter;
        }

        internal void AddRegion(RegionExtInfo regionInfo)
        {
            _regionList.Add(regionInfo);
            // Dictionary.Add throws on a repeated key, so region ids must be unique until ReInit.
            _regionFinder.Add(regionInfo.Id, regionInfo);
        }

        internal RegionExtInfo FindRegion(string regionId)
        {
            RegionExtInfo info;
            _regionFinder.TryGetValue(regionId, out info);
            return info;
        }

        private void InitLoadDatas()
        {
            // The list is built only once, so regions added afterwards get no pages until ReInit
            // resets it.
            if (_loadDatas != null)
                return;

            _loadDatas = new List<RegionDataLoadInfo>();
            foreach (var item in _regionList)
            {
                if (item.IsFloat)
                {
                    foreach (var loadData in item.GetAllLoadInfo(CurFormSetting))
                    {
                        _loadDatas.Add(loadData);
                        _loadDataInfoFinder.Add(GetLoadDataInfoKey(loadData), loadData);
                    }
                }
            }

            // Regions and pages were added in order, so reversing puts the first region's first
            // page at the end, where the worker takes it first. For example, A2..A7 followed by
            // B1..B3 becomes B3..B1, A7..A2, and A2 is fetched first.
            _loadDatas.Reverse();
        }

        private string GetLoadDataInfoKey(RegionDataLoadInfo loadInfo)
        {
            return GetLoadDataInfoKey(loadInfo.RegionId.ToString(), loadInfo.CurPageIdx);
        }

        private string GetLoadDataInfoKey(string regionId, int recIndex)
        {
            return regionId + "-" + recIndex;
        }

        private void SetLoadPriority(RegionDataLoadInfo loadInfo)
        {
            if (_cancelLoaded)
                return;

            if (loadInfo.PagesLoaded)
                return;

            string key = GetLoadDataInfoKey(loadInfo);
            // The push is skipped when the page is already on top. Otherwise the entry is added
            // again and may be on the stack twice; the older copy is dropped later because
            // PagesLoaded is then true.
            if (key==GetLoadDataInfoKey(_loadDatas[_loadDatas.Count - 1]))
                return;

            _loadDatas.Add(loadInfo);
        }

        public bool Loading { get; set; }

        public string LoadTaskId { get; set; }

        /// <summary>
        /// Returns the new task id. It returns null when a load is running, when the stack was
        /// built and is empty, when no getter was given, or when the thread fails to start. A stack
        /// that is still null passes, because the worker builds it.
        /// </summary>
        public string BackLoad()
        {
            lock (_syncRoot)
            {
                if (Loading)
                    return null;

                if (_loadDatas != null && _loadDatas.Count == 0)
                    return null;
                if (_dataGetter == null)
                    return null;

                try
                {
                    _cancelLoaded = false;
                    _curTaskInfo = new TaskInfo();
                    _loadThread = new Thread(BackLoadDataStart);
                    _loadThread.Name = Guid.NewGuid().ToString();
                    // Loading is set under the lock before Start, so a concurrent BackLoad sees it
                    // and returns null instead of starting a second worker.
                    Loading = true;
                    _loadThread.Start(_curTaskInfo);

                    return _curTaskInfo.TaskId;
                }
                catch (Exception ex) {
                    Loading = false;
                    WriteException(ex);
                    return null;
                }
            }
        }

        private readonly object _syncRoot = new object();
        private Thread _loadThread;
        private TaskInfo _curTaskInfo;
        private bool _cancelLoaded;
        class TaskInfo
        {
            public bool IsCanceled;

            public TaskInfo()
            {
                TaskId = Guid.NewGuid().ToString();
            }

            public string TaskId { get; internal set; }
        }

        private void BackLoadDataStart(object args)
        {
            try
            {
                
                TaskInfo taskInfo = (TaskInfo)args;
                lock (_syncRoot)
                {
                    // The first run builds the stack here, on the worker thread, from
                    // CurFormSetting.
                    InitLoadDatas();

                    if (_loadDatas == null || _loadDatas.Count == 0)
                        return;
                }

                while (true)
                {
                    RegionDataLoadInfo loadInfo;
                    lock (_syncRoot)
                    {
                        // A ReInit that nulls the stack also ends the loop here, and the worker
                        // then makes the finishing call below.
                        if (_loadDatas == null || _loadDatas.Count == 0)
                            break;

                        // Cancellation is only seen between pages, so a getter call already
                        // running completes first. Returning here also skips the finishing call.
                        if (taskInfo.IsCanceled)
                            return;

                        int index = _loadDatas.Count - 1;
                        loadInfo = _loadDatas[index];

                        // Loaded entries stay on the stack after their fetch and are removed on
                        // the next pass, and so are copies pushed by SetLoadPriority.
                        if (loadInfo.PagesLoaded)
                        {
                            _loadDatas.RemoveAt(index);
                            continue;
                        }
                    }

                    bool stopLoad;
                    // The getter runs outside the lock so that LoadByRow can push pages meanwhile;
                    // whatever is on top at the next pass is fetched next.
                    bool dataLoaded = _dataGetter(taskInfo.TaskId, loadInfo, out stopLoad);
                    if (!dataLoaded)
                    {
                        // A failed fetch without stopLoad leaves the entry in place, so it is
                        // offered again unless another page has been pushed above it.
                        if (stopLoad)
                            taskInfo.IsCanceled = true;
                        continue;
                    }

                    loadInfo.PagesLoaded = true;
                }

                bool stopTask;
                // A null task id and a null entry tell the getter that the stack has run empty.
                _dataGetter(null, null, out stopTask);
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

        public void CancelLoad()
        {
            // Only flags the task. The worker stops when it next checks, and Loading stays true
            // until the worker exits.
            if (_curTaskInfo != null)
                _curTaskInfo.IsCanceled = true;
        }

        private void WriteException(Exception ex)
        {
            StreamWriter sw = null;
            try
            {
                // Appends to err.log in the application folder. Any failure while logging is
                // swallowed, so it never reaches the caller or the worker.
                sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "err.log", true, Encoding.UTF8);
                sw.WriteLine("===============================" + DateTime.Now.ToString("M/d/yyyy hh:mm:ss tt") + "================================================");                
                sw.WriteLine(ex.Message + "\n\nStack Trace:\n" + ex.StackTrace);
            }
            catch { }
            finally
            {
                if (sw != null)
                    sw.Close();
            }
        }

        public void LoadByRow(string regionId, int recPageStartIndex)
        {
            lock (_syncRoot)
            {
                InitLoadDatas();
                // The region part of each stored key comes from an int, so an id string such as
                // "07" does not match the stored key "7-…".
                string key = GetLoadDataInfoKey(regionId, recPageStartIndex);
                RegionDataLoadInfo loadInfo;
                if (_loadDataInfoFinder.TryGetValue(key, out loadInfo))
                    SetLoadPriority(loadInfo);
            }

            // If a worker is already running, BackLoad returns null, and the running worker picks
            // up the pushed page on its next pass.
            BackLoad();
        }

        public void FixDelRows(int[] delRows)
        {
            foreach (var item in _regionList)
            {
                if (item.IsFloat)
                {
                    item.FixDelRows(delRows);
                }
            }
        }

        public void FixAddRows(int rowStartIdx, int rowCount)
        {
            foreach (var item in _regionList)
            {
                if (item.IsFloat)
                {
                    item.FixAddRows(rowStartIdx, rowCount);
                }
            }
        }

        internal void ReInit()
        {
            lock (_syncRoot)
            {
                // The current task is flagged canceled. A worker still inside the getter returns
                // to find the stack null and leaves its loop.
                this.Loading = false;
                CancelLoad();
                _cancelLoaded = false;
                _loadDataInfoFinder.Clear();
                _regionList.Clear();
                _regionFinder.Clear();

                if (_loadDatas != null)
                {
                    _loadDatas.Clear();
                    _loadDatas = null;
                }
            }
        }
    }

    /// <summary>
    /// Copies a region's layout and adds record bookkeeping (RecStart, RecCount, LastRecIdx) that
    /// row edits keep current, plus a cached list of pages to fetch in blocks of PageSize, which is
    /// fixed at 100.
    /// </summary>
    public class RegionExtInfo : IRegionInfo
    {
        private List<RegionDataLoadInfo> _loadInfos;

        public int FormId { get;set;}
        public int Left{ get;set;}
        public int Right{ get;set;}
        public int Top{ get;set;}
        public int Bottom{ get;set;}
        public int CardInputFormID{ get;set;}
        public bool IsFloat{ get;set;}
        public int RecDir{ get;set;}
        public string Id{ get;set;}
        public string Title{ get;set;}
        public int RecSpan{ get;set;}
        public int RecLeastCount{ get;set;}
        public int RecStart{ get;set;}
        public int LastRecIdx{ get;set;}
        public int RecCount{ get;set;}
        private int _pageSize = 100;
        public int PageSize{ get{return _pageSize;} }

        private RegionExtInfo()
        {
            // RecDir defaults to 1, but the public constructor overwrites it from the source
            // region.
            RecDir = 1;
        }

        public RegionExtInfo(IRegionInfo regionInfo)
            : this()
        {
            this.FormId = regionInfo.FormId;
            this.Left = regionInfo.Left;
            this.Right = regionInfo.Right;
            this.Top = regionInfo.Top;
            this.Bottom = regionInfo.Bottom;
            this.CardInputFormID = regionInfo.CardInputFormID;
            this.Id = regionInfo.Id;
            this.Title = regionInfo.Title;
            this.RecSpan = regionInfo.RecSpan;
            this.RecLeastCount = regionInfo.RecLeastCount;
            this.RecDir = regionInfo.RecDir;
            this.IsFloat = regionInfo.IsFloat;
        }

        public object RegionData { get; set; }

        public void FixDelRows(int[] delRows)
        {
            if (delRows == null || delRows.Length == 0)
                return;

            int si=0;
            // Walks delRows from the end. A deleted row before the region moves RecStart and
            // LastRecIdx up by one; rows inside the region are counted, and every RecSpan-th one
            // removes a record. Example: RecStart 10, RecSpan 2, RecCount 5 (rows 10-19), delRows
            // {3, 12, 13, 14}. Row 14 counts 1, row 13 counts 2 so RecCount becomes 4, row 12
            // counts 3, and row 3 moves RecStart to 9. Rows past the region's end are ignored.
            for (int i = delRows.Length-1; i >= 0; i--)
            {
                int rowIndex = delRows[i];
                if (rowIndex < RecStart)
                {
                    RecStart -= 1;
                    LastRecIdx -= 1;
                }
                else if (rowIndex < RecStart + RecCount * RecSpan)
                {
                    if ((++si) % RecSpan == 0)
                        RecCount -= 1;
                }
            }
        }

        public void FixAddRows(int rowStartIdx, int rowCount)
        {
            // Rows inserted before the region shift its start. Inserts inside the region or
            // exactly at its end add whole records only: with RecSpan 3, adding 7 rows gives 7 / 3
            // = 2 more records.
            if (rowStartIdx < RecStart)
            {
                RecStart += rowCount;
            }
            else if (rowStartIdx <= RecStart + RecCount * RecSpan)
            {
                RecCount += rowCount / RecSpan;
            }
        }


        /// <summary>
        /// Builds the page list on the first call. Later calls ignore formPageTag and return the
        /// same cached list, including pages already marked loaded, so RegionMgr shares these entry
        /// objects.
        /// </summary>
        public List<RegionDataLoadInfo> GetAllLoadInfo(FormDataFixed formPageTag)
        {
            InitAllRegionLoadInfo(formPageTag);

            List<RegionDataLoadInfo> findedLoadInfo = new List<RegionDataLoadInfo>();
            foreach (var item in _loadInfos)
            {
                if (item.PagesLoaded)
                    continue;

                findedLoadInfo.Add(item);
            }

            return _loadInfos;
        }

        private RegionDataLoadInfo GetRegionLoadInfo(FormDataFixed formPageTag)
        {
            RegionDataLoadInfo loadInfo = new RegionDataLoadInfo(_pageSize);

            // The entry for this region's Id must be a PageCountTag holding numeric strings, since
            // int.Parse throws FormatException otherwise. Fewer than 2 pages means there is
            // nothing more to fetch.
            PageCountTag countTag = (PageCountTag)formPageTag[this.Id];
            if (int.Parse(countTag.PageCount) < 2)
                return null;

            int totalCount = int.Parse(countTag.PageSize);
            int pageSize = _pageSize;
            // The value read from PageSize picks the starting page. For example, 250 gives
            // PageStart 2 and RecRemain 50, while any value up to 100, including exactly 100,
            // gives PageStart 0.
            if (totalCount <= pageSize)
            {
                loadInfo.PageStart = 0;
                loadInfo.RecRemain = totalCount % pageSize;
            }
            else 
            {
                loadInfo.PageStart = totalCount/pageSize;
                loadInfo.RecRemain = totalCount % pageSize;
            }

            // Takes the ceiling of RecCount / 100: 730 records give 8 pages, and 700 give 7.
            loadInfo.PageCount = int.Parse(countTag.RecCount) / pageSize + (int.Parse(countTag.RecCount) % pageSize == 0 ? 0 : 1);
            loadInfo.CurPageIdx = loadInfo.PageStart;

            // Id must parse as an int; this numeric id forms the RegionMgr lookup key.
            loadInfo.RegionId = int.Parse(Id);
            return loadInfo;
        }

        private void InitAllRegionLoadInfo(FormDataFixed formPageTag)
        {
            // Runs once per region. Even when there is nothing to fetch, the empty list stays in
            // place and blocks a rebuild.
            if (_loadInfos != null)
                return;

            _loadInfos = new List<RegionDataLoadInfo>();

            RegionDataLoadInfo loadInfo = GetRegionLoadInfo(formPageTag);
            if (loadInfo == null)
                return;
            // FormId falls back to the region's own value when the entry has none.
            if (loadInfo.FormId == 0)
                loadInfo.FormId = this.FormId;
            _loadInfos.Add(loadInfo);

            // Adds one entry for each later page index. For example, PageStart 2 with PageCount 8
            // yields pages 2 through 7, which is six entries, all sharing the first entry's
            // PageStart and RecRemain.
            for (int i = loadInfo.CurPageIdx + 1; i < loadInfo.PageCount; i++)
            {
                RegionDataLoadInfo pageInfo = new RegionDataLoadInfo(_pageSize);
                pageInfo.FormId = this.FormId;
                pageInfo.CurPageIdx = i;
                pageInfo.PageCount = loadInfo.PageCount;
                pageInfo.PageStart = loadInfo.PageStart;
                pageInfo.RecRemain = loadInfo.RecRemain;
                pageInfo.RegionId = loadInfo.RegionId;

                _loadInfos.Add(pageInfo);
            }
        }
    }
}
