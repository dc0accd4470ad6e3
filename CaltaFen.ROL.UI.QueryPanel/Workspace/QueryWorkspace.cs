using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.SessionState;
using CaltaFen.ROL.UI.QueryPanel.Common;

namespace CaltaFen.ROL.UI.QueryPanel.Workspace
{
    /// <summary>What gives the panel of a page its buttons; the page hands in its own.</summary>
    public interface IPanelBtnsProvider
    {
    }

    /// <summary>
    /// The blocks a query page shows on its panel, kept in the user's session under the page's key
    /// between requests, in the order they were added.
    /// </summary>
    public class QueryWorkspace
    {
        private readonly HttpSessionState _session;
        private readonly string _key;

        public QueryWorkspace(HttpSessionState session, string key)
        {
            _session = session;
            _key = key + ".Workspace";
        }

        private List<QueryBlockItem> Blocks
        {
            get
            {
                List<QueryBlockItem> blocks = _session[_key] as List<QueryBlockItem>;
                if (blocks == null)
                {
                    blocks = new List<QueryBlockItem>();
                    _session[_key] = blocks;
                }
                return blocks;
            }
        }

        public IPanelBtnsProvider PanelBtnsProvider
        {
            get { return _session[_key + ".Buttons"] as IPanelBtnsProvider; }
            set { _session[_key + ".Buttons"] = value; }
        }

        public void ClearAll()
        {
            Blocks.Clear();
        }

        /// <summary>
        /// Adds a block, or replaces the one with its id. With refresh, its data is queried again
        /// (it gets a new Guid); with select, it becomes the first block, the one the page works on.
        /// </summary>
        public void AddQueryBlock(QueryBlockItem item, bool refresh, bool select)
        {
            List<QueryBlockItem> blocks = Blocks;
            blocks.RemoveAll(b => b.BlockId == item.BlockId);
            if (refresh || string.IsNullOrEmpty(item.Guid))
                item.Guid = Guid.NewGuid().ToString();
            if (select)
                blocks.Insert(0, item);
            else
                blocks.Add(item);
        }

        /// <summary>Replaces the block with the item's id, as AddQueryBlock does.</summary>
        public void UpdateQueryBlock(QueryBlockItem item, bool refresh, bool select)
        {
            if (FindQueryBlock(item.BlockId) == null)
                throw new ArgumentException("查询块 " + item.BlockId + " 不在工作区中");
            AddQueryBlock(item, refresh, select);
        }

        /// <summary>The block with the id, or null.</summary>
        public QueryBlockItem FindQueryBlock(int blockId)
        {
            return Blocks.FirstOrDefault(b => b.BlockId == blockId);
        }

        public QueryBlockItem[] GetAllQueryBlocks()
        {
            return Blocks.ToArray();
        }

        /// <summary>Makes the panel query every block again: each gets a new Guid.</summary>
        public void ClearQueryBlockCache()
        {
            foreach (QueryBlockItem block in Blocks)
                block.Guid = Guid.NewGuid().ToString();
        }
    }
}
