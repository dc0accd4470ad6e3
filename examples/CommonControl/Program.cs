// Example for 004 CaltaFen.CommonControl and 008 CaltaFen.Library.UIClient.TreeControlEx:
// a TreeControlEx over a small catalogue made here (roots paged 20 at a time, children loaded
// when a node opens, local search, paged filter, locate), and buttons that open the dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CaltaFen.CommonControl;
using CaltaFen.Library.UIClient.TreeControlEx;

namespace CommonControlExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }

    class MainForm : Form
    {
        /// <summary>
        /// Page size of the filter results; Filter derives the page count from it and expects
        /// 1-based page indexes.
        /// </summary>
        private const int FilterPageSize = 20;

        // key -> caption and parent key ("" for a root); 45 regions with 3 units each.
        private readonly Dictionary<string, KeyValuePair<string, string>> _items = new Dictionary<string, KeyValuePair<string, string>>();
        private readonly TreeControlEx _tree = new TreeControlEx { Dock = DockStyle.Fill };

        public MainForm()
        {
            Text = "CommonControl / TreeControlEx";
            Width = 640;
            Height = 520;
            // Builds 180 items: i = 7 gives the region "R07" with parent "" and its units "R07-1"
            // to "R07-3" with parent "R07".
            for (int i = 1; i <= 45; i++)
            {
                string root = "R" + i.ToString("00");
                _items.Add(root, new KeyValuePair<string, string>("地区" + i, ""));
                for (int j = 1; j <= 3; j++)
                {
                    _items.Add(root + "-" + j, new KeyValuePair<string, string>("地区" + i + "单位" + j, root));
                }
            }

            _tree.TreeControlBase.GenerateSize = 20;
            // Roots are the items whose parent key is "".
            _tree.OnGetAllRoots = (size, index) => Page("", size, index);
            _tree.OnGetChildNodes = (name, size, index) => Page(name, size, index);
            _tree.OnFilterTreeNodes = Filter;
            _tree.OnGetExpandNodes = ExpandPath;
            // Asks Page for int.MaxValue items from index 0, so every sibling under the parent is
            // returned and IsLoadedAllNodes ends up true.
            _tree.OnGetFilterNodePath = (parent, name, size) => Page(parent, int.MaxValue, 0);

            StatusStrip status = new StatusStrip();
            // The instance is not kept; messages reach the status strip through the static
            // SendMessage.
            new StatusBarManager(status);
            _tree.TreeViewAfterSelect += (s, e) => StatusBarManager.SendMessage("选中", e.Node.Text);

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 170, FlowDirection = FlowDirection.TopDown };
            AddButton(buttons, "MessageDialogEx", () => StatusBarManager.SendMessage("结果",
                MessageDialogEx.Show(this, "示例", "是否保存修改？", "内部消息", MessageButtons.YesNoCancel,
                    MessageDialogIcon.Exclamation, MessageDefaultButton.Button2).ToString()));
            AddButton(buttons, "CommonInputDialog", () => CommonInputDialog.Show("输入", "请输入一个数字：", "",
                delegate(string value, out string msg)
                {
                    int n;
                    // msg stays null only for an integer; then the value is shown and true is
                    // returned, otherwise false comes back with the message.
                    msg = int.TryParse(value, out n) ? null : "不是数字：" + value;
                    if (msg == null) StatusBarManager.SendMessage("输入", value);
                    return msg == null;
                }));
            AddButton(buttons, "CommonMsgDlg", () => CommonMsgDlg.YesNoDlg("继续吗？"));
            AddButton(buttons, "ShowGIFProc", () =>
            {
                ShowGIFProc.Start("", "正在加载数据，请稍候");
                // End runs in finally, so the animation is closed even if the work throws.
                try { Thread.Sleep(1500); }
                finally { ShowGIFProc.End(); }
            });
            AddButton(buttons, "Progressor", () =>
            {
                Progressor progressor = new Progressor(true);
                progressor.Initialize("进度", "汇总", 10);
                // The work reports each of the 10 steps given to Initialize with one AddStep(1).
                progressor.ThrdTskMethod = () =>
                {
                    for (int i = 0; i < 10; i++) { Thread.Sleep(200); progressor.AddStep(1); }
                };
                progressor.ShowDialog(this);
            });
            AddButton(buttons, "定位到 R30-2", () => _tree.TreeControlBase.ExpandByKey("R30-2"));

            Controls.Add(_tree);
            Controls.Add(buttons);
            Controls.Add(status);
            new TipHelper().SetHelpString(_tree.txtSearch, "输入名称后回车查找；Alt+S 显示或隐藏本提示");
            // Init waits for Load, after every handler above has been assigned.
            Load += (s, e) =>
            {
                _tree.Init();
                StatusBarManager.SendMessage("地区", "45");
            };
        }

        private static void AddButton(FlowLayoutPanel panel, string text, Action click)
        {
            Button button = new Button { Text = text, Width = 160 };
            button.Click += (s, e) => click();
            panel.Controls.Add(button);
        }

        private List<TreeNode> Page(string parent, int size, int index)
        {
            // Keys whose parent matches; a null parent counts as a root.
            List<string> keys = _items.Where(p => p.Value.Value == (parent ?? "")).Select(p => p.Key).ToList();
            List<TreeNode> nodes = keys.Skip(index).Take(size).Select(NewNode).ToList();
            // True once this page reaches the end: with 45 roots and size 20, index 40 returns 5
            // nodes and 45 >= 45 holds, while index 20 returns 20 nodes and 40 >= 45 does not.
            _tree.TreeControlBase.IsLoadedAllNodes = index + nodes.Count >= keys.Count;
            return nodes;
        }

        private TreeNode NewNode(string key)
        {
            TreeNode node = new TreeNode(_items[key].Key) { Name = key, Tag = Item(key) };
            // Only regions have children, so units get no placeholder; each call scans all items.
            if (_items.Values.Any(v => v.Value == key))
            {
                // Placeholder child: ExpandNode loads the real children when the node opens.
                TreeNode placeholder = new TreeNode("TempNode");
                placeholder.Nodes.Add(new TreeNode { Name = "FlagNode", Text = "true" });
                node.Nodes.Add(placeholder);
            }
            return node;
        }

        private TreeNodeDataItem Item(string key)
        {
            // Passes the ancestor keys and a depth of ancestors plus one: 1 for "R30", 2 for
            // "R30-2".
            return new TreeNodeDataItem("", key, ExpandPathOf(key).ToArray(), _items[key].Key, 0, ExpandPathOf(key).Count + 1, 0, null);
        }

        private List<TreeNodeDataItem> Filter(string filter, int index, ref int pageCount)
        {
            // Case-sensitive substring match on the caption: "单位1" hits the first unit of each of
            // the 45 regions.
            List<string> hits = _items.Where(p => p.Value.Key.Contains(filter)).Select(p => p.Key).ToList();
            // Rounds up: 45 hits give (45 + 19) / 20 = 3 pages, and no hits give 0.
            pageCount = (hits.Count + FilterPageSize - 1) / FilterPageSize;
            // index is 1-based: page 3 skips 40 of the 45 hits and returns 5.
            return hits.Skip((index - 1) * FilterPageSize).Take(FilterPageSize).Select(Item).ToList();
        }

        private void ExpandPath(string key, out List<string> path)
        {
            // The path ends with the node itself: "R30-2" gives R30, R30-2.
            path = ExpandPathOf(key);
            path.Add(key);
        }

        // Keys of the ancestors, root first.
        private List<string> ExpandPathOf(string key)
        {
            List<string> path = new List<string>();
            // Follows parent keys until a root's empty parent; inserting at 0 keeps the root
            // first. key must be a known key, or the indexer throws.
            for (string p = _items[key].Value; p != ""; p = _items[p].Value)
            {
                path.Insert(0, p);
            }
            return path;
        }
    }
}
