/*
 * Drives a real, shown TreeControlEx through paging, expanding, right-clicking, searching and
 * filtering. Fixture builds the form and answers the control's delegates from an in-memory caption
 * table. Page serves roots and units a slice at a time, and with pagedFilter set the filter is
 * answered in pages of 20. The fixture also records each root offset it is asked for. Tests click
 * nodes by calling TreeView's protected OnNodeMouseClick through reflection and find inner
 * controls by name. Parallel runs are off for the assembly, so only one form is shown at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaltaFen.Library.UIClient.TreeControlEx;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaltaFen.Library.UIClient.TreeControlEx.Tests
{
    /// <summary>
    /// A shown TreeControlEx over 25 regions R01..R25 ("地区N"), each with units Rnn-1 and Rnn-2
    /// ("地区N单位k"), served a page at a time as the program's delegates would.
    /// </summary>
    public sealed class Fixture : IDisposable
    {
        public readonly Form Form = new Form();
        public readonly TreeControlEx Tree = new TreeControlEx { Dock = DockStyle.Fill };
        /// <summary>
        /// Each offset OnGetAllRoots was asked for, in order; the paging test compares this list
        /// with 0, 10, 20.
        /// </summary>
        public readonly List<int> RootOffsets = new List<int>();
        private readonly Dictionary<string, string> _captions = new Dictionary<string, string>();

        public Fixture(int generateSize, bool pagedFilter)
        {
            for (int i = 1; i <= 25; i++)
            {
                _captions.Add("R" + i.ToString("00"), "地区" + i);
                _captions.Add("R" + i.ToString("00") + "-1", "地区" + i + "单位1");
                _captions.Add("R" + i.ToString("00") + "-2", "地区" + i + "单位2");
            }
            // Page takes a size of 0 as all remaining keys. So GenerateSize 0 loads every root at
            // once, and 10 loads pages of ten behind a More node.
            Tree.TreeControlBase.GenerateSize = generateSize;
            Tree.OnGetAllRoots = (size, index) => { RootOffsets.Add(index); return Page("", size, index); };
            Tree.OnGetChildNodes = Page;
            // Ignores name and size and returns every unit under parent at once.
            Tree.OnGetFilterNodePath = (parent, name, size) => Page(parent, 0, 0);
            if (pagedFilter)
            {
                // Path from the root down to a key: R03-2 gives [R03, R03-2], and a region key
                // gives only itself.
                Tree.OnGetExpandNodes = (string key, out List<string> path) =>
                    path = key.Contains("-") ? new List<string> { key.Split('-')[0], key } : new List<string> { key };
                Tree.OnFilterTreeNodes = (string filter, int index, ref int pageCount) =>
                {
                    List<string> hits = _captions.Keys.Where(k => _captions[k].Contains(filter)).ToList();
                    // Ceiling division into pages of 20. The filter text used below matches the 50
                    // unit captions, so (50 + 19) / 20 = 3 pages.
                    pageCount = (hits.Count + 19) / 20;
                    // index is 1-based: page 2 skips 20 hits and takes the next 20.
                    return hits.Skip((index - 1) * 20).Take(20)
                        .Select(k => new TreeNodeDataItem("", k, new string[0], _captions[k], 0, 1, 0, null)).ToList();
                };
            }
            // Tall enough that nothing scrolls: under mono a scroll while ShowGIFProc's window runs
            // on its own thread can wait forever for an X event that thread takes.
            Form.ClientSize = new Size(300, 900);
            Form.Controls.Add(Tree);
            Form.Show();
            Tree.Init();
        }

        private List<TreeNode> Page(string parent, int size, int index)
        {
            List<string> keys = _captions.Keys.Where(k => parent == "" ? !k.Contains("-") : k.StartsWith(parent + "-")).ToList();
            List<string> page = keys.Skip(index).Take(size > 0 ? size : keys.Count).ToList();
            // Tells the control whether this slice reaches the end of the list. With size 10,
            // offsets 0 and 10 leave it false. Offset 20 returns the last 5 keys and sets it true,
            // so no further More node is added.
            Tree.TreeControlBase.IsLoadedAllNodes = index + page.Count >= keys.Count;
            return page.Select(k =>
            {
                TreeNode node = new TreeNode(_captions[k]) { Name = k };
                // Only roots get the TempNode child holding a FlagNode, so regions show as
                // expandable and units, having no children, do not.
                if (parent == "")
                {
                    TreeNode placeholder = node.Nodes.Add("TempNode");
                    placeholder.Nodes.Add(new TreeNode { Name = "FlagNode", Text = "true" });
                }
                return node;
            }).ToList();
        }

        public string[] Names(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
        }

        public T Find<T>(string name) where T : Control
        {
            // Searches the control's whole child tree by name and takes the first match; it throws
            // if nothing matches.
            return (T)Tree.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }

    public class TreeControlExTests
    {
        private static void LeftClick(TreeView tree, TreeNode node)
        {
            // Raises the TreeView's NodeMouseClick path as a click at (0, 0) would, without real
            // mouse input.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        [Fact]
        public void RootsComeAPageAtATimeThroughMoreAndChildrenLoadOnExpand()
        {
            using (Fixture f = new Fixture(10, true))
            {
                TreeNodeCollection roots = f.Tree.TreeView.Nodes;
                // The ten roots of the first page, plus the More node appended after them.
                Assert.Equal(11, roots.Count);
                Assert.Equal("More", roots[10].Name);

                // Clicking More asks for offset 10 and puts the new roots before a new More node.
                LeftClick(f.Tree.TreeView, roots[10]);
                Assert.Equal(21, roots.Count);
                Assert.Equal("R20", roots[19].Name);
                Assert.Equal("More", roots[20].Name);

                LeftClick(f.Tree.TreeView, roots[20]);
                Assert.Equal(25, roots.Count);
                Assert.Equal("R25", roots[24].Name);
                // One request per page, at offsets 0, 10 and 20.
                Assert.Equal(new[] { 0, 10, 20 }, f.RootOffsets);
                // The control indexes loaded nodes by key, so the node from the last page is the
                // very instance in that map.
                Assert.Same(roots[24], f.Tree.TreeControlBase.EntityTreeNodes["R25"]);

                roots[2].Expand();
                Assert.Equal(new[] { "R03-1", "R03-2" }, f.Names(roots[2].Nodes));
            }
        }

        [Fact]
        public void RightClickThatBeforeSelectCancelsRaisesNoRightClickEvent()
        {
            using (Fixture f = new Fixture(10, true))
            {
                bool raised = false;
                f.Tree.OnTreeViewNodeRightMouseClick += (s, e) => raised = true;
                // Cancelling BeforeSelect leaves the node unselected, and the right-click event
                // must then not fire either.
                f.Tree.TreeView.BeforeSelect += (s, e) => e.Cancel = true;
                typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(f.Tree.TreeView, new object[] { new TreeNodeMouseClickEventArgs(f.Tree.TreeView.Nodes[1], MouseButtons.Right, 1, 0, 0) });
                Assert.Null(f.Tree.TreeView.SelectedNode);
                Assert.False(raised);
            }
        }

        [Fact]
        public void SearchMarksLoadedHitsSelectsTheFirstAndStepsThroughThem()
        {
            // GenerateSize 0 loads all 25 roots at once, so root indexes are fixed for the test.
            using (Fixture f = new Fixture(0, true))
            {
                TreeNodeCollection roots = f.Tree.TreeView.Nodes;
                roots[0].Expand();
                // Only R01 is expanded. Among the loaded nodes R01-2 is the one hit, although its
                // caption has no space, so the text is not matched as a single literal substring.
                f.Tree.txtSearch.Text = "单位 2";
                f.Tree.SearchEntityTree(f.Tree.txtSearch.Text);
                Assert.Equal(new[] { "R01-2" }, f.Tree.TreeControlBase.SearchResultNodes.Select(n => n.Name));
                Assert.Equal("R01-2", f.Tree.TreeView.SelectedNode.Name);
                // Hits get a yellow back colour; roots[0].Nodes[1] is R01-2.
                Assert.Equal(Color.Yellow, roots[0].Nodes[1].BackColor);

                // Nodes loaded while searching join the result.
                roots[4].Expand();
                // Expanding R05 loaded R05-2, which was added after R01-2 in load order.
                Assert.Equal(new[] { "R01-2", "R05-2" }, f.Tree.TreeControlBase.SearchResultNodes.Select(n => n.Name));
                f.Tree.SearchNextNode();
                Assert.Equal("R05-2", f.Tree.TreeView.SelectedNode.Name);
                // Stepping past the last hit wraps back to the first.
                f.Tree.SearchNextNode();
                Assert.Equal("R01-2", f.Tree.TreeView.SelectedNode.Name);

                // A filter over the same nodes leaves the search state.
                f.Tree.FilterEntityTree("单位", 1);
                // Filtering clears the search flag and removes the yellow mark.
                Assert.False(f.Tree.TreeControlBase.IsSearched);
                Assert.Equal(Color.Empty, roots[0].Nodes[1].BackColor);
            }
        }

        [Fact]
        public void PagedFilterTurnsPagesAndLocatesAnItemNotYetLoaded()
        {
            using (Fixture f = new Fixture(10, true))
            {
                ListBox list = f.Find<ListBox>("lstFilterResult");
                f.Tree.FilterEntityTree("单位", 1);
                Assert.True(f.Tree.IsFilterResultVisible);
                // The first page of the 50 hits holds 20 items.
                Assert.Equal(20, list.Items.Count);

                f.Find<Button>("btnNext").PerformClick();
                // LastIndex is the 1-based page now shown.
                Assert.Equal(2, f.Tree.LastIndex);
                Assert.Equal("R11-1", ((TreeNodeDataItem)list.Items[0]).EntityKeyData);

                // Item 5 of page 2 is R13-2. With roots paged by ten, only R01 to R10 are loaded,
                // so locating it must load the path that OnGetExpandNodes gives.
                list.SelectedIndex = 5;
                f.Find<Button>("btnLocate").PerformClick();
                Assert.Equal("R13-2", f.Tree.TreeView.SelectedNode.Name);
                // Locating an item hides the result list.
                Assert.False(f.Tree.IsFilterResultVisible);
            }
        }

        [Fact]
        public void LocalFilterListsLoadedNodesAndLocatesTheChosenOne()
        {
            // Without pagedFilter, OnFilterTreeNodes is not set, so the filter lists matches among
            // loaded nodes only. Only R07 is expanded, so its two units are the only hits.
            using (Fixture f = new Fixture(0, false))
            {
                ListBox list = f.Find<ListBox>("lstFilterResult");
                f.Tree.TreeView.Nodes[6].Expand();
                f.Tree.FilterEntityTree("单位", 1);
                Assert.Equal(new[] { "地区7单位1", "地区7单位2" }, list.Items.Cast<object>().Select(o => o.ToString()));

                list.SelectedIndex = 1;
                f.Find<Button>("btnLocate").PerformClick();
                Assert.Equal("R07-2", f.Tree.TreeView.SelectedNode.Name);
            }
        }
    }
}
