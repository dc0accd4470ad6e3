using System.Linq;
using System.Windows.Forms;
using AxJQGridViewControl;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.Client.EntityTree.StaticTree;
using CaltaFen.ROL.Definitions;
using com.miletra.grid;
using JQGridViewControl;
using CaltaFen.ROL.UI.Window.Core;
using Xunit;

namespace CaltaFen.ROL.Client.EntityTree.Tests
{
    /// <summary>
    /// TaskSelect and EntityTree over the server models and the test database.
    /// </summary>
    public class EntityTreeTests : IClassFixture<RolServer>
    {
        private readonly RolServer _server;

        public EntityTreeTests(RolServer server)
        {
            _server = server;
            _server.Use();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TaskSelectPicksTaskPeriodAndDataArea()
        {
            using (Form form = new Form())
            {
                TaskSelect select = new TaskSelect { Dock = DockStyle.Fill };
                form.Controls.Add(select);
                form.Show();
                Application.DoEvents();

                ComboBox groups = Find<ComboBox>(select, "cmbTaskGroup");
                groups.SelectedIndex = groups.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("EntityTreeTests");
                ComboBox tasks = Find<ComboBox>(select, "cmbTaskList");
                Assert.Equal("实体树测试", tasks.SelectedItem.ToString());
                ComboBox periods = Find<ComboBox>(select, "cmbPeriodList");
                Assert.Equal("2025年12月", periods.SelectedItem.ToString());
                Assert.Equal("全部", Find<ComboBox>(select, "cmbDataArea").SelectedItem.ToString());

                Find<Button>(select, "btnOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(RolServer.Id, select.TaskSelectControl.TaskSelectInfo.TaskId);
                Assert.Equal(RolServer.Period, select.TaskSelectControl.TaskSelectInfo.PeriodKeyData);
                Assert.Equal(RolServer.Id, CacheMgr.EntityCache.CurEntityViewId);
            }
        }

        [Fact]
        public void EntityTreeShowsTheEntitiesWithTheirStates()
        {
            CacheMgr.EntityCache.Reset(RolServer.Id, RolServer.Id, RolServer.Period, "");
            using (Form form = new Form())
            {
                EntityTree tree = new EntityTree { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                form.Show();
                tree.Init(RolServer.Id, RolServer.Period, "");
                Application.DoEvents();

                TreeView view = tree.UserTreeMember.TreeView;
                Assert.Equal(new[] { "总部", "独立单位" }, view.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(RolServer.Id.ToString(), tree.EntityViewIdMember);
                view.Nodes[0].Expand();
                Application.DoEvents();
                Assert.Equal(new[] { "分部一", "分部二" }, view.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(System.Drawing.Color.Blue, view.Nodes[0].Nodes[0].ForeColor);
            }
        }

        [Fact]
        public void AnActionOfAModelTheServerLacksFails()
        {
            ModelActionException ex = Assert.Throws<ModelActionException>(() => new TaskSelectControl().Action("ModelNTaskSelect.NoSuchAction"));
            Assert.Contains("NoSuchAction", ex.Message);
        }
        [Fact]
        public void StaticTreePutsTheEntitiesIntoAGridTreeEditor()
        {
            StaticTreeClass.ClearAll();
            using (Form form = new Form())
            {
                AxJQGridView grid = new AxJQGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.SetWebGrid(GridData.gridToBase64(new GridData(3, 3)));
                bool canUseCache = false;
                TreeEditor editor = (TreeEditor)StaticTreeClass.GenerateTreeEditor(grid, 1, 1, RolServer.Id, default(DataLinkEnumStyle), false, ref canUseCache);

                Assert.True(canUseCache);
                Assert.Equal(4, editor.TotalCount);
                Assert.Same(editor, grid.GetEitor(1, 1));
                Assert.Equal("分部二", StaticTreeClass.GetHashList(RolServer.Id)["E0102"]);
            }
        }

        [Fact]
        public void AStaticTreeBuildsAGridTreeEditorForAnotherCellToo()
        {
            StaticTreeClass.ClearAll();
            using (Form form = new Form())
            {
                AxJQGridView grid = new AxJQGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.SetWebGrid(GridData.gridToBase64(new GridData(3, 3)));
                IStaticTree tree = StaticTreeManager.NewInstance(false, grid);
                tree.GenerateTreeInJQGridById(1, 1, RolServer.Id, DataLinkEnumStyle.Both);
                TreeEditor editor = tree.GenerateTreeInJQGridById(2, 1, RolServer.Id, DataLinkEnumStyle.Both);

                Assert.Equal(4, editor.TotalCount);
                Assert.Same(editor, grid.GetEitor(2, 1));
            }
        }
    }
}
