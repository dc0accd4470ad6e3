// Example for CaltaFen.XBRL.Validate (036): runs ValidateManager.Validate(caption, version) on the
// taxonomy and instance given and prints each rule's result from the grid it fills. The 2013 rules
// ask their conditions in CasValidateConditionForm; --auto accepts that dialog as it stands.
// Usage: xvfb-run -a mono CasValidateExample.exe <taxonomy.xsd> <instance.xml> <caption> [<version>] [--auto]
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxJQGridViewControl;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate;

namespace CasValidateExample
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            bool auto = args.Contains("--auto");
            args = args.Where(t => t != "--auto").ToArray();
            if (args.Length < 3)
            {
                Console.WriteLine("usage: CasValidateExample <taxonomy.xsd> <instance.xml> <caption> [<version>] [--auto]");
                return 1;
            }
            // 035 reads the standard schemas from <AppPath>/Resource, 036 its casElm.cfg from <AppPath>/config.
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // 035 asks GetFilePath for another path when a file does not load; none is given.
            Config config = new Config { GetFilePath = url => { Console.WriteLine("cannot load {0}", url); return null; } };
            DTS dts;
            try
            {
                dts = DTS.Load(Path.GetFullPath(args[0]), config);
            }
            catch (Exception)
            {
                Console.WriteLine("no taxonomy {0}", args[0]);
                return 2;
            }
            if (!File.Exists(args[1]))
            {
                Console.WriteLine("no instance {0}", args[1]);
                return 2;
            }
            Instance instance = Instance.Load(config, Path.GetFullPath(args[1]), dts);

            if (auto)
            {
                EventHandler accept = null;
                accept = delegate
                {
                    Form form = Application.OpenForms.OfType<CasValidateConditionForm>().FirstOrDefault();
                    if (form != null && form.Visible)
                    {
                        Application.Idle -= accept;
                        ((Button)form.AcceptButton).PerformClick();
                    }
                };
                Application.Idle += accept;
            }
            using (AxJQGridView grid = new AxJQGridView())
            {
                ValidateManager manager = new ValidateManager(grid) { CurDts = dts, CurInstance = instance, ShowPass = true, ShowUnPass = true };
                manager.Validate(args[2], args.Length > 3 ? args[3] : null);
                for (int row = 1; row < grid.GridData.RowCount; row++)
                {
                    string text = grid.GridData.GetCell(1, row).CellData;
                    if (!string.IsNullOrEmpty(text))
                        Console.WriteLine(text.TrimEnd());
                }
                Console.WriteLine("{0} rules, {1} failed", manager._resultList == null ? 0 : manager._resultList.Count,
                    manager._resultList == null ? 0 : manager._resultList.Count(t => !t.Passed));
            }
            return 0;
        }
    }
}
