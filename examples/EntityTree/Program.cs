// Example for CaltaFen.ROL.Client.EntityTree: picks a task, period and data area in TaskSelect
// (TaskUtil.ShowTaskSelect), then shows that task's entities in EntityTree, coloured by their
// upload state. The server models (stubs/ROLServerModels) are served in this process at the
// ModelServiceUrl of the config, over the database of sample.sql.
// Usage: mono EntityTreeExample.exe [--smoke] [connection string]
// --smoke accepts the first task and period, prints the tree and closes after two seconds.
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Client.EntityTree;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.Window;
using CaltaFen.ROL.UI.Window.Core;
using MySqlConnector;
using ROLServerModels;

namespace EntityTreeExample
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            bool smoke = args.Contains("--smoke");
            string connection = args.FirstOrDefault(a => a != "--smoke")
                ?? "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol";
            IDao dao = new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql);
            AppUtils.CurrentContext = new ContextImpl(dao, null, "example");

            using (new ModelServer(ModelClient.Url, dao))
            {
                Form form = new Form { Text = "EntityTree", Width = 320, Height = 520 };
                UIControl host = new UIControl { Dock = DockStyle.Fill };
                form.Controls.Add(host);
                form.Show();
                if (smoke)
                {
                    // Accepts the task dialog as soon as it is shown.
                    Timer ok = new Timer { Interval = 500 };
                    ok.Tick += delegate
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                        if (dialog != null)
                        {
                            ok.Stop();
                            ((Button)dialog.Controls.Find("btnOk", true).Single()).PerformClick();
                        }
                    };
                    ok.Start();
                }
                DataInputEntityTreeModel.TaskInfo task;
                if (!TaskUtil.ShowTaskSelect(host, out task))
                {
                    return 1;
                }
                form.Text = task.TaskTitle + " " + task.PeriodTitle;
                EntityTree tree = new EntityTree { Dock = DockStyle.Fill };
                host.Controls.Add(tree);
                tree.Init(task.TaskId, task.PeriodKeyData, task.DataAreaCode);
                if (smoke)
                {
                    Timer close = new Timer { Interval = 2000 };
                    close.Tick += delegate
                    {
                        close.Stop();
                        Console.WriteLine("{0} {1} {2}", task.TaskId, task.PeriodKeyData, form.Text);
                        foreach (TreeNode node in tree.UserTreeMember.TreeView.Nodes)
                        {
                            Console.WriteLine("{0} {1}", node.Name, node.Text);
                        }
                        form.Close();
                    };
                    close.Start();
                }
                Application.Run(form);
            }
            return 0;
        }
    }
}
