/*
 * Runs the entity tree controls against a RolServer fixture that xUnit creates once for the class;
 * every test calls Use on it first. The TaskSelect tests choose a group, task, period and data
 * area through the combo boxes and submit with the OK button. The EntityTree test checks roots,
 * children and state colours. The StaticTree tests build grid tree editors in cells of a 3x3 grid.
 * Rows a test inserts are removed in its finally block.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AxJQGridViewControl;
using CaltaFen.ROL.Client.Cache.UI;
using CaltaFen.ROL.Client.EntityTree.StaticTree;
using CaltaFen.Nep.DA;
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
            // Runs in the constructor, and xUnit builds a new instance per test, so Use is called
            // before every test.
            _server.Use();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws if the name matches no control or several, so a renamed or duplicated
            // control fails the test here.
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
                // Pumps pending window messages after Show, before the combo boxes are read.
                Application.DoEvents();

                ComboBox groups = Find<ComboBox>(select, "cmbTaskGroup");
                // Picks the group by its shown text, not by a fixed index.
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
                // OK also sets the cache's current entity view to the fixture's id.
                Assert.Equal(RolServer.Id, CacheMgr.EntityCache.CurEntityViewId);
            }
        }

        [Fact]
        public void TaskSelectSubmitsTheTaskOfTheGroupSwitchedTo()
        {
            // Two tasks go in group A and one in group B; the finally block deletes exactly these
            // ids.
            int[] ids = { 9303, 9304, 9305 };
            string[] groups = { "TaskSelectA", "TaskSelectA", "TaskSelectB" };
            try
            {
                for (int i = 0; i < ids.Length; i++)
                {
                    IDaParameter id = _server.Dao.CreateParameter("id", DbType.Int32, ids[i]);
                    // Each task gets OrderKey i and points EntitiesID at the fixture's id.
                    _server.Dao.ExecuteNonQuery("insert into SYS_TASK_DEFINE (ID, Title, OrderKey, EntitiesID, GroupName) values (:id, :t, :o, :e, :g)", id,
                        _server.Dao.CreateParameter("t", DbType.String, "T" + ids[i]), _server.Dao.CreateParameter("o", DbType.String, i.ToString()),
                        _server.Dao.CreateParameter("e", DbType.String, RolServer.Id.ToString()), _server.Dao.CreateParameter("g", DbType.String, groups[i]));
                    // Each task is given the fixture's period.
                    _server.Dao.ExecuteNonQuery("insert into SYS_TASK_PERIOD_DUR (TaskId, PeriodCode) values (:id, :p)", id, _server.Dao.CreateParameter("p", DbType.String, RolServer.Period));
                }
                using (Form form = new Form())
                {
                    TaskSelect select = new TaskSelect { Dock = DockStyle.Fill };
                    int handed = 0;
                    // Records the task id the control hands on OK. Returning true with no error
                    // lets the submit complete, so the form ends with OK.
                    select.OnTaskSelected = delegate (int taskId, string period, string dataArea, out string error) { handed = taskId; error = null; return true; };
                    form.Controls.Add(select);
                    form.Show();
                    Application.DoEvents();

                    ComboBox groupList = Find<ComboBox>(select, "cmbTaskGroup");
                    ComboBox tasks = Find<ComboBox>(select, "cmbTaskList");
                    groupList.SelectedIndex = groupList.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("TaskSelectA");
                    // Chooses index 1 in group A before switching. After the switch, the task list
                    // must show and submit T9305, group B's only task, not the earlier choice.
                    tasks.SelectedIndex = 1;
                    groupList.SelectedIndex = groupList.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("TaskSelectB");
                    Assert.Equal("T9305", tasks.SelectedItem.ToString());

                    Find<Button>(select, "btnOk").PerformClick();

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal(9305, select.TaskSelectControl.TaskSelectInfo.TaskId);
                    Assert.Equal(9305, handed);
                }
            }
            finally
            {
                _server.Dao.ExecuteNonQuery("delete from SYS_TASK_DEFINE where ID in (9303, 9304, 9305)");
                _server.Dao.ExecuteNonQuery("delete from SYS_TASK_PERIOD_DUR where TaskId in (9303, 9304, 9305)");
            }
        }

        [Fact]
        public void EntityTreeShowsTheEntitiesWithTheirStates()
        {
            // Resets the entity cache from the fixture's id and period before the tree is built.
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
                // The first child shows blue; in this test data the colour marks its state.
                Assert.Equal(System.Drawing.Color.Blue, view.Nodes[0].Nodes[0].ForeColor);
            }
        }

        [Fact]
        public void AnActionOfAModelTheServerLacksFails()
        {
            // Asking the model for an action the server lacks throws ModelActionException, and the
            // message names that action.
            ModelActionException ex = Assert.Throws<ModelActionException>(() => new TaskSelectControl().Action("ModelNTaskSelect.NoSuchAction"));
            Assert.Contains("NoSuchAction", ex.Message);
        }
        [Fact]
        public void StaticTreePutsTheEntitiesIntoAGridTreeEditor()
        {
            // StaticTreeClass keeps static state across tests; clearing it first keeps one test's
            // trees out of the other.
            StaticTreeClass.ClearAll();
            using (Form form = new Form())
            {
                AxJQGridView grid = new AxJQGridView { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                // A 3x3 grid, so cells (1, 1) and (2, 1) both exist.
                grid.SetWebGrid(GridData.gridToBase64(new GridData(3, 3)));
                bool canUseCache = false;
                // canUseCache is passed by ref and is reported back as true.
                TreeEditor editor = (TreeEditor)StaticTreeClass.GenerateTreeEditor(grid, 1, 1, RolServer.Id, default(DataLinkEnumStyle), false, ref canUseCache);

                Assert.True(canUseCache);
                // Four entities, the same two roots and two children that the EntityTree test
                // shows.
                Assert.Equal(4, editor.TotalCount);
                // The editor is attached to cell (1, 1) of the grid.
                Assert.Same(editor, grid.GetEitor(1, 1));
                // The hash list for the fixture's id maps the key E0102 to its caption.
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
                // The first call builds the tree for cell (1, 1). The second, for another cell,
                // must still give a full editor with four entries, attached to (2, 1).
                tree.GenerateTreeInJQGridById(1, 1, RolServer.Id, DataLinkEnumStyle.Both);
                TreeEditor editor = tree.GenerateTreeInJQGridById(2, 1, RolServer.Id, DataLinkEnumStyle.Both);

                Assert.Equal(4, editor.TotalCount);
                Assert.Same(editor, grid.GetEitor(2, 1));
            }
        }
    }
}
