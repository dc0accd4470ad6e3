/*
 * Keeps a process-wide cache of query results keyed by session and block, where each entry holds
 * an original result plus a stack of drill-down results. QueryBufferManager hands out one
 * BufferInfo per key and guards its dictionary with a lock. BufferInfo indexes levels with -1 for
 * the original and 0 upward for drill levels. Each level is a BufferData carrying matrices, access
 * object and dimension data. Callers add levels with PushBuffer and trim back with GoBackTo.
 */
using System;
using System.Collections.Generic;
using com.miletra.util;
using com.miletra.expression.common;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.Common;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    internal class BufferData
    {
        const int m_bufferMaxCount = 50;        
        const int m_OverdueMinutes = 30;//缓存过期时间（30分钟）

        public BufferData()
        {
            CreateTime = DateTime.Now;
            this.OverdueMinutes = m_OverdueMinutes;
        }
        public string Blockid { get; set; }
        public string SessionID { get; set; }
        public int OverdueMinutes { get; set; }
        //缓存Key
        public string Id
        { 
            get
            {
                // Block comes first, then session; QueryBufferManager builds its dictionary keys
                // in the opposite order, so the two strings are not interchangeable.
                return Blockid + ";" + SessionID;
            }
        }
        //创建时间
        public DateTime CreateTime { get; set; }
        //缓存数据
        public GenericMatrix<string> Matrix { get; set; }
        //清空数据
        public void Clear()
        {
            // Empties the result matrix in place; CellInfos, NZeroList and the other members are
            // left untouched.
            if (Matrix != null)
                Matrix.clear();
        }
        //判断缓存过期时间
        public bool Overdue(DateTime CurTime)
        {
            // Inclusive at the limit: created at 10:00 with 30 minutes, a CurTime of 10:30 gives
            // 30 >= 30 and reports expired.
            if (CurTime.Subtract(this.CreateTime).TotalMinutes >= this.OverdueMinutes)
            {
                return true;
            }
            return false;
        }
        public QueryAccess Access { get; set; }               
        public GenericMatrix<bool> NZeroList { get; set; }
        public Dictionary<LevelNode, SortNoManager> SortNo { get; set; }//每一个区域，排序号
        public int MaxPageCount { get; set; }
        
        public List<string> RowDimitionKeys { get; set; }
        //当前缓存对象用的查询维度
        public DimensionSet RowDimenstion { get; set; }
        
        public GenericMatrix<CellDefine> CellInfos { get; set; }
        public DimensionSet RowdimensionSet { get; set; }
        public List<int> AutoCalcFieldIds { get; set; }
        public EFDCCellJudge EFDCCellJudge { get; set; }
    }
    internal class BufferInfo
    {
        /// <summary>
        /// Index for the original, undrilled buffer; GetBuffer, PushBuffer and GoBackTo treat any
        /// negative index the same way.
        /// </summary>
        public const int DefaultDigIndex = -1;
        List<BufferData> _DigBufferList = new List<BufferData>();
        public BufferInfo()
        {
        }
        public BufferInfo(BufferData originalItem)
        {
            this.PushBuffer(originalItem, DefaultDigIndex);
        }
        public bool HasValue
        {
            get
            {
                return (this.OriginalBuffer != null);
            }
        }
        public BufferData OriginalBuffer { get; set; }
        public List<BufferData> DigBufferList
        {
            get
            {
                return _DigBufferList;
            }
        }
        /// <summary>
        /// Negative returns the original, an index inside the drill list returns that level, and
        /// anything past the end returns null; with two drill levels, index 2 gives null.
        /// </summary>
        public BufferData GetBuffer(int digIndex)
        {
            if (digIndex < 0)
            {
                return this.OriginalBuffer;
            }
            else if (digIndex < this.DigBufferList.Count)
            {
                return this.DigBufferList[digIndex];
            }
            else
            {
                return null;
            }
        }
        public BufferData CurrentBuffer
        {
            get 
            {
                if (this.DigBufferList.Count == 0)
                {
                    return this.OriginalBuffer;
                }
                return this.DigBufferList[this.DigBufferList.Count - 1];
            }
        }
        /// <summary>
        /// Negative replaces the original, an existing index replaces that level, and exactly Count
        /// appends a deeper level; with two levels index 2 adds a third while index 3 throws. A
        /// null buffer changes nothing and returns null.
        /// </summary>
        public BufferData PushBuffer(BufferData buffer, int digIndex)
        {
            if (buffer == null)
            {
                return null;
            }
            if (digIndex < 0)
            {
                this.OriginalBuffer = buffer;                
            }
            else if (digIndex < this.DigBufferList.Count)
            {
                this.DigBufferList[digIndex] = buffer;
            }
            else if (digIndex == this.DigBufferList.Count)
            {
                this.DigBufferList.Add(buffer);
            }
            else
            {
                throw new Exception("钻取堆栈出错");
            }
            return buffer;
        }
        public void GoBackTo(int digIndex)
        {
            if (digIndex < 0)
            {
                this.DigBufferList.Clear();
            }
            else
            {                
                // Keeps levels 0 through digIndex: with three levels, GoBackTo(0) calls
                // RemoveRange(1, 2) and one remains; digIndex must be below Count or RemoveRange
                // throws.
                this.DigBufferList.RemoveRange(digIndex + 1, this.DigBufferList.Count - digIndex - 1);
            }
        }
        public void Clear()
        {
            if (this.OriginalBuffer != null)
            {
                this.OriginalBuffer.Clear();
            }
            foreach(BufferData item in this.DigBufferList)
            {
                item.Clear();
            }
        }
        public QueryAccess GetAccess(int digIndex)
        {
            BufferData buffer = GetBuffer(digIndex);
            if (buffer != null)
            {
                return buffer.Access;
            }
            return null;
        }
    }
    internal class QueryBufferManager
    {
        public int BufferMaxCount { get { return m_bufferMaxCount; } set { m_bufferMaxCount = value; } }
        public int OverdueMinutes { get { return m_OverdueMinutes; } set { m_OverdueMinutes= value; } }
        int m_bufferMaxCount = 50;
        int m_OverdueMinutes = 30;
        Dictionary<string, BufferInfo> m_Buffers = new Dictionary<string, BufferInfo>();
        /// <summary>
        /// Single shared instance created on the first call to GetQueryBufferManager.
        /// </summary>
        static QueryBufferManager m_QueryBufferManager;

        public static QueryBufferManager GetQueryBufferManager()
        {
            if (m_QueryBufferManager == null)
            {
                m_QueryBufferManager = new QueryBufferManager();
            }
            return m_QueryBufferManager;
        }

        public BufferInfo GetOrCreateBufferInfo(string sessionID, string blockGuid)
        {
            lock(m_Buffers)
            {
                string bufferKey = CreateBufferKey(sessionID, blockGuid);
                if (!m_Buffers.ContainsKey(bufferKey))//前置设置为sessionID
                {
                    // At the limit every cached entry is cleared and removed, not just the oldest;
                    // calling Clear inside this lock works because the lock on m_Buffers is
                    // re-entrant on the same thread.
                    if (m_Buffers.Count >= m_bufferMaxCount)
                    {
                        Clear();
                    }
                    m_Buffers.Add(bufferKey, new BufferInfo());
                }
                return m_Buffers[bufferKey];
            }
        }

        private string CreateBufferKey(string sessionID, string blockGuid)
        {
            return sessionID + ";" + blockGuid;
        }


        public void Delete(string sessionID, string blockGuid)
        {
            lock (m_Buffers)
            {
                // Same key format as CreateBufferKey; an absent key is ignored, and the removed
                // entry's matrices are not cleared.
                string bufferKey = sessionID + ";" + blockGuid;
                m_Buffers.Remove(bufferKey);
            }
        }

        public void Clear()
        { 
            lock(m_Buffers)
            {               
                // Matrices are emptied before the entries are dropped, so BufferInfo objects still
                // held by callers see empty data.
                foreach(BufferInfo info in m_Buffers.Values)
                {
                    info.Clear();
                }
                m_Buffers.Clear();
            }
        }
    }
}
