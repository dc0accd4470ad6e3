/*
 * Runs the mapping service end to end in one process. It zips the taxonomy folder beside the
 * program into a fresh temp work folder, and lets the mapping editor write an ini through
 * ReportEServ.InitMapping while ReportForms supplies the report forms. It then builds a data
 * package from that ini, exports it to instances, imports one instance back and opens validation.
 * The steps must run in this order, because each reads files the one before wrote: the ini,
 * task.xml and the instance zip. Export and Import return task ids that Wait polls until they
 * finish. With --auto, AutoPilot's timer fills in and closes each window the service opens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using AxJQGridViewControl;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.MappingOcx;
using CaltaFen.XBRL.ReportE;
using com.miletra.grid;
using ICSharpCode.SharpZipLib.Zip;

namespace ReportEHost
{
    /// <summary>
    /// Does under mono what the reporting program does through COM: creates ReportEServ, hands it
    /// the report forms, maps them, exports a data package to XBRL instances, imports one back,
    /// validates and frees the service. "--auto" drives the forms by a timer and closes them.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The same period code is passed to Export and Import and written as the task's period
        /// attribute.
        /// </summary>
        private const string Period = "2013N0001";

        [STAThread]
        private static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string work = Path.Combine(Path.GetTempPath(), "ReportEHost");
            if (Directory.Exists(work))
            {
                Directory.Delete(work, true);
            }
            Directory.CreateDirectory(work);
            string taxZip = Path.Combine(work, "rpt.zip");
            // With recurse false and no filter, only the files directly in the taxonomy folder go
            // into the zip.
            new FastZip().CreateZip(taxZip, Path.Combine(baseDir, "taxonomy"), false, null);
            string ini = Path.Combine(work, "map.ini");
            Console.WriteLine("taxonomy package: " + taxZip);

            // A WinForms timer ticks only while a message loop runs on this thread, so the pilot
            // acts only while the service shows its windows.
            AutoPilot pilot = args.Contains("--auto") ? new AutoPilot(taxZip) : null;
            ReportEServ serv = new ReportEServ();
            // The service reads the form list, form layouts and indicator codes through this
            // IMappingIntf before InitMapping opens the editor.
            serv.MapIntf = new ReportForms();

            Console.WriteLine("InitMapping: open " + taxZip + ", map the cells, then close the window");
            serv.InitMapping(ini);
            // The ini exists only if the editor saved a mapping, and WriteDataPackage reads its
            // indicator maps from it.
            if (!File.Exists(ini))
            {
                Console.WriteLine("no mapping was saved");
                return 1;
            }

            string xmlFile = Path.Combine(work, "task.xml");
            string dataZip = WriteDataPackage(work, ini, xmlFile);
            string outDir = Path.Combine(work, "out");
            Directory.CreateDirectory(outDir);
            // Export returns a task id, and Wait blocks on it until the step reaches 100 or -1.
            if (!Wait(serv, "Export", serv.Export(dataZip, ini, outDir, Period)))
            {
                return 1;
            }
            // Single throws if the export left no zip or more than one.
            string insZip = Directory.GetFiles(outDir, "*.zip").Single();
            Console.WriteLine("instances in " + insZip + ":");
            string oneZip = Path.Combine(work, "one.zip");
            using (ZipFile zip = new ZipFile(insZip))
            using (ZipOutputStream one = new ZipOutputStream(File.Create(oneZip)))
            {
                // Directory entries are skipped; only file entries are listed.
                foreach (ZipEntry entry in zip.Cast<ZipEntry>().Where(t => t.IsFile))
                {
                    Console.WriteLine("  " + entry.Name);
                }
                // One instance goes back through Import.
                ZipEntry first = zip.Cast<ZipEntry>().First(t => t.IsFile);
                // GetFileName drops any folder part of the entry name, so the instance sits at the
                // root of one.zip.
                one.PutNextEntry(new ZipEntry(Path.GetFileName(first.Name)));
                // Disposing both streams at the end of the using block finishes one.zip before
                // Import reads it.
                zip.GetInputStream(first).CopyTo(one);
            }

            string rowsZip = Path.Combine(work, "rows.zip");
            // Import reads the ini, task.xml and the single-instance zip, and writes its text rows
            // into rows.zip.
            if (!Wait(serv, "Import", serv.Import(ini, xmlFile, oneZip, rowsZip, Period)))
            {
                return 1;
            }
            using (ZipFile zip = new ZipFile(rowsZip))
            {
                foreach (ZipEntry entry in zip.Cast<ZipEntry>().Where(t => t.Name.EndsWith(".txt")))
                {
                    Console.WriteLine("text rows of " + entry.Name + ":");
                    // The rows are written in GB2312, as the reporting program reads them.
                    Console.Write(new StreamReader(zip.GetInputStream(entry), Encoding.GetEncoding("GB2312")).ReadToEnd());
                }
            }

            Console.WriteLine("Validate: choose " + insZip + " and press 校验");
            if (pilot != null)
            {
                // This must be set before Validate, because the pilot types it into the validate
                // window when that window appears.
                pilot.ValidateZip = insZip;
            }
            serv.Validate(ini, xmlFile);
            // FreeObj comes last, after Validate has returned.
            serv.FreeObj();
            return 0;
        }

        /// <summary>
        /// Polls the task until it ends (100) or fails (-1), printing each change.
        /// </summary>
        private static bool Wait(ReportEServ serv, string job, string taskId)
        {
            // Holds the last printed line, so polls that bring neither a new step nor a new
            // message print nothing. Step is padded to three characters, as in "Export  50 ...".
            string last = null;
            while (true)
            {
                ProgressResult result = serv.GetProgress(taskId);
                string line = string.Format("{0} {1,3} {2}", job, result.Step, result.Msg);
                if (line != last)
                {
                    Console.WriteLine(line);
                    last = line;
                }
                // Success is read only once a terminal step arrives; until then polling goes on.
                if (result.Step == 100 || result.Step == -1)
                {
                    return result.Success;
                }
                // Polls every 50 ms.
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The reporting program's data package: a task xml that maps the columns of each data file
        /// (the cover FMDM and the two forms, whose mappings are read from the ini the editor
        /// wrote) and one quoted row per unit in each file.
        /// </summary>
        private static string WriteDataPackage(string work, string ini, string xmlFile)
        {
            string dir = Path.Combine(work, "data");
            Directory.CreateDirectory(dir);
            XElement task = new XElement("task", new XAttribute("period", Period), new XAttribute("TaskYear", "2013"), new XAttribute("TaskType", "N"));
            // Cover columns: 1 is the unit UUID, 2 the company name, 3 the organisation code.
            XElement cover = new XElement("unitcat", new XAttribute("code", "FMDM"), new XAttribute("datafile", "FMDM.txt"),
                Col(1, "UUID"), Col(2, "[rpt:CompanyName]"), Col(3, "[rpt:OrgCode]"));
            task.Add(cover);
            StringBuilder coverRows = new StringBuilder();
            foreach (var unit in ReportForms.Units)
            {
                // The unit code fills both the UUID and the org code column, giving for example
                // "91001","<name>","91001".
                coverRows.AppendFormat("\"{0}\",\"{1}\",\"{0}\"\r\n", unit.Key, unit.Value);
            }
            File.WriteAllText(Path.Combine(dir, "FMDM.txt"), coverRows.ToString());

            using (IniFileReader reader = new IniFileReader(ini))
            {
                foreach (ReportForms.Form form in ReportForms.Forms)
                {
                    // Keeps only the text after the first '@' of each value. With no '@', IndexOf
                    // gives -1, so the whole value is kept.
                    Dictionary<string, string> maps = reader.ReadSection(form.Code).ToDictionary(t => t.Key, t => t.Value.Substring(t.Value.IndexOf('@') + 1));
                    XElement table = new XElement("basetable", new XAttribute("code", form.Code), new XAttribute("datafile", form.Code + ".txt"),
                        Col(1, "UUID"), Col(2, "CYC_CODE"));
                    List<int> mapped = new List<int>();
                    for (int i = 0; i < form.Indicators.Length; i++)
                    {
                        string map;
                        // Only indicators whose map contains ']' get a column. Column indices
                        // start at 3, after UUID and CYC_CODE, and grow by one per mapped
                        // indicator, so they stay contiguous when one is skipped. mapped records
                        // which indicator positions the row values follow.
                        if (maps.TryGetValue(form.Indicators[i], out map) && map.Contains("]"))
                        {
                            table.Add(Col(3 + mapped.Count, map));
                            mapped.Add(i);
                        }
                    }
                    task.Add(new XElement("report", new XAttribute("code", form.Code), table));
                    StringBuilder rows = new StringBuilder();
                    int n = 0;
                    foreach (var unit in ReportForms.Units)
                    {
                        n++;
                        // Each row starts with the unit code and "1" for CYC_CODE.
                        rows.AppendFormat("\"{0}\",\"1\"", unit.Key);
                        foreach (int i in mapped)
                        {
                            // The value depends on indicator position i and unit number n: the
                            // first unit's first indicator gives 1*1000*1+234 = 1234, and the
                            // second unit's second indicator gives 2*1000*2+234 = 4234.
                            rows.AppendFormat(",\"{0}\"", (i + 1) * 1000 * n + 234);
                        }
                        rows.Append("\r\n");
                    }
                    File.WriteAllText(Path.Combine(dir, form.Code + ".txt"), rows.ToString());
                }
            }
            task.Save(xmlFile);
            // task.xml is kept at the work root, where Import and Validate read it, and copied
            // into the data folder, so it also goes into the data package.
            File.Copy(xmlFile, Path.Combine(dir, "task.xml"));
            string dataZip = Path.Combine(work, "data.zip");
            new FastZip().CreateZip(dataZip, dir, false, null);
            return dataZip;
        }

        /// <summary>
        /// Builds a &lt;col index=".." code=".."/&gt; element of the task xml.
        /// </summary>
        private static XElement Col(int index, string code)
        {
            return new XElement("col", new XAttribute("index", index), new XAttribute("code", code));
        }
    }

    /// <summary>
    /// The report program's side of the mapping: two small fixed forms, each a caption column and
    /// one value column whose cells carry indicator codes.
    /// </summary>
    internal class ReportForms : IMappingIntf
    {
        /// <summary>
        /// Captions, Indicators and Maps run in parallel. Entry i belongs to grid row i+2 of the
        /// form, since row 1 holds the headers.
        /// </summary>
        internal class Form
        {
            public string Code;
            public string Title;
            public string[] Captions;
            public string[] Indicators;
            /// <summary>What --auto types into the value cells.</summary>
            public string[] Maps;
        }

        internal static readonly Form[] Forms =
        {
            new Form { Code = "A01", Title = "资产负债表", Captions = new[] { "资产总计", "负债合计" }, Indicators = new[] { "A01_01", "A01_02" },
                Maps = new[] { "[rpt:Assets,D_2,U_CNY]", "[rpt:Liabilities,D_2,U_CNY]" } },
            new Form { Code = "A02", Title = "利润表", Captions = new[] { "营业收入", "净利润" }, Indicators = new[] { "A02_01", "A02_02" },
                Maps = new[] { "[rpt:Revenue,D_2,U_CNY]", "[rpt:Profit,D_2,U_CNY]" } },
        };

        /// <summary>Unit code and name.</summary>
        internal static readonly Dictionary<string, string> Units = new Dictionary<string, string> { { "91001", "甲公司" }, { "91002", "乙公司" } };

        public string[] DelGetFormList()
        {
            // Each entry joins code, title and two fixed fields with backticks.
            return Forms.Select(t => t.Code + "`" + t.Title + "`2013年`X 行列固定报表").ToArray();
        }

        public string DelGetFormData(string formCode)
        {
            Form form = Forms.Single(t => t.Code == formCode);
            // GridData's counts are one more than the cells used, as with 4 x 5 for a 3 x 4
            // report. Here that gives two columns, a header row and one row per caption.
            GridData grid = new GridData(3, form.Captions.Length + 2);
            grid.setCellData(1, 1, "项目");
            grid.setCellData(2, 1, "本期数");
            for (int i = 0; i < form.Captions.Length; i++)
            {
                grid.setCellData(1, i + 2, form.Captions[i]);
            }
            return GridData.gridToBase64(grid);
        }

        public string DelGetZBText(string formCode, int col, int row)
        {
            Form form = Forms.Single(t => t.Code == formCode);
            // Only the value column (2) from row 2 on has a code. For example, A02 at column 2,
            // row 3 gives A02_02, and any header or caption cell gives null.
            return col == 2 && row >= 2 && row - 2 < form.Indicators.Length ? form.Indicators[row - 2] : null;
        }
    }

    /// <summary>
    /// --auto: a timer does in each form what a user would, then closes it; messages are printed
    /// and closed.
    /// </summary>
    internal class AutoPilot
    {
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 500 };
        /// <summary>
        /// Forms already acted on, or with an action posted.
        /// </summary>
        private readonly HashSet<System.Windows.Forms.Form> _done = new HashSet<System.Windows.Forms.Form>();
        private readonly string _taxZip;

        public AutoPilot(string taxZip)
        {
            _taxZip = taxZip;
            _timer.Tick += Tick;
            _timer.Start();
        }

        public string ValidateZip { get; set; }

        private void Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Form top;
            try
            {
                // The last visible form in OpenForms is taken as the newest, skipping the progress
                // animation form.
                top = Application.OpenForms.Cast<System.Windows.Forms.Form>()
                    .LastOrDefault(t => t.Visible && t.GetType().Name != "ProgressGIFForm");
            }
            catch (InvalidOperationException)
            {
                // Enumerating OpenForms throws if a form opens or closes meanwhile; this tick is
                // then skipped.
                return;
            }
            // A form is acted on once.
            if (top == null || !_done.Add(top))
            {
                return;
            }
            // Posted, not run here: the timer does not tick again inside its own handler, and
            // acting may open a dialog that needs its ticks.
            top.BeginInvoke((Action)delegate
            {
                if (!Act(top))
                {
                    // Removing the form lets a later tick try again, for example a MapSetForm
                    // whose control is not built yet.
                    _done.Remove(top);
                }
            });
        }

        private bool Act(System.Windows.Forms.Form form)
        {
            Console.WriteLine("[auto] " + form.GetType().Name + ": " + form.Text);
            if (form is OpenXBRLForm)
            {
                // Calls the form's non-public OpenZip with the taxonomy package, then presses OK.
                form.GetType().GetMethod("OpenZip", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { _taxZip });
                Click(form, "确定");
            }
            else if (form is XsdMapSetForm)
            {
                foreach (DataGridViewRow row in Find<DataGridView>(form).Rows)
                {
                    // Every row of the grid gets the prefix "rpt" in cell 1 and the schema
                    // location in cell 2.
                    row.Cells[1].Value = "rpt";
                    row.Cells[2].Value = "http://www.example.com/rpt/rpt.xsd";
                }
                Click(form, "确定");
            }
            else if (form is MapRuleSetFrom)
            {
                // The boxes and combos are picked by their order in Controls. First throws if a
                // combo has no item with the key.
                TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "http://www.aqsiq.gov.cn/";
                boxes[1].Text = "2013-12-31";
                ComboBox[] combos = form.Controls.OfType<ComboBox>().ToArray();
                combos[0].SelectedItem = combos[0].Items.OfType<TreeViewItemWrapper>().First(t => t.Key == "rpt:OrgCode");
                combos[1].SelectedItem = combos[1].Items.OfType<TreeViewItemWrapper>().First(t => t.Key == "rpt:CompanyName");
                Click(form, "确定");
            }
            else if (form is MapSetForm)
            {
                MapSetCtrl ctrl = Find<MapSetCtrl>(form);
                if (ctrl == null)
                {
                    // Returning false puts the form back for a later tick.
                    return false;
                }
                AxJQGridView grid = Find<AxJQGridView>(ctrl);
                foreach (ReportForms.Form report in ReportForms.Forms)
                {
                    // Each form is loaded into the control before its cells are edited.
                    ctrl.LoadForm(new FormWrapper { Code = report.Code, Title = report.Title, Type = FormType.ft_Fix });
                    for (int i = 0; i < report.Maps.Length; i++)
                    {
                        // The map goes into the same cell DelGetZBText names: column 2, row i+2.
                        // Editing on, setting the editor text box, then editing off stores the
                        // text in that cell.
                        grid.SetCurrent(2, i + 2);
                        grid.Editing = true;
                        Find<TextBox>(grid).Text = report.Maps[i];
                        grid.Editing = false;
                        Console.WriteLine("[auto] {0} {1} = {2}", report.Code, report.Indicators[i], report.Maps[i]);
                    }
                }
                // Closing saves the ini and the .dat.
                form.Close();
            }
            else if (form is ValidateForm)
            {
                // Fills in the zip path that Main set.
                Find<TextBox>(form).Text = ValidateZip;
                Click(form, "校验");
                // Prints the result box as it stands after the click.
                Console.Write(Find<RichTextBox>(form).Text.TrimStart());
                form.Close();
            }
            else
            {
                // Any other form is treated as a message box. It prints the private msgbox_text
                // field if the form's type has one, and the title otherwise.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                Console.WriteLine("[auto] message: " + (text != null ? text.GetValue(form) : form.Text));
                form.Close();
            }
            return true;
        }

        private static void Click(Control parent, string text)
        {
            // The first button whose text starts with the given text is pressed; if none is found,
            // the call throws.
            Find<Button>(parent, t => t.Text.StartsWith(text)).PerformClick();
        }

        /// <summary>
        /// Depth first: a child is checked, then its descendants, before its next sibling. The
        /// first match wins, and null is returned if nothing matches.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T;
                if (found != null && (match == null || match(found)))
                {
                    return found;
                }
                found = Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }
}
