/*
 * Dialog that checks a chosen data ZIP against the taxonomy named in the mapping ini file. The
 * validate button first confirms the file exists, then extracts the data ZIP into a new temp
 * folder. It reads the taxonomy ZIP and entry-point names from the ini's SYS_XSDZIP section and
 * extracts that ZIP into another temp folder. Each .xml and .xbrl file found under the data folder
 * is then validated, and rule failures are written into the read-only text box. All of this runs
 * inside the click handler while a waiting animation is shown.
 */
using com.miletra.util;
using CaltaFen.CommonControl;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.MappingOcx;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;


namespace CaltaFen.XBRL.ReportE
{
    public partial class ValidateForm : Form
    {
        /// <summary>
        /// A new dialog is created on each browse click.
        /// </summary>
        OpenFileDialog _dlgFileOpen;
        private string _iniFile;
        private string _xmlFile;

        /// <summary>
        /// The ini file names the taxonomy files, and its folder is where the taxonomy ZIP is
        /// looked up.
        /// </summary>
        public ValidateForm(string iniFile, string xmlFile)
        {
            _iniFile = iniFile;
            _xmlFile = xmlFile;

            InitializeComponent();
            // The button handlers are attached in Load rather than here.
            this.Load += new EventHandler(ValidateForm_Load);
        }

        void ValidateForm_Load(object sender, EventArgs e)
        {
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnValidate.Click += new EventHandler(btnValidate_Click);
        }

        void btnValidate_Click(object sender, EventArgs e)
        {
            // An empty path and a nonexistent file get the same prompt and stop before anything is
            // extracted.
            if (string.IsNullOrEmpty(tbZipFile.Text))
            {
                CommonMsgDlg.MsgDlg(this, "提示", "请选择正确的数据文件");
                return;
            }

            try
            {
                if (!System.IO.File.Exists(tbZipFile.Text))
                {
                    CommonMsgDlg.MsgDlg(this, "提示", "请选择正确的数据文件");
                    return;
                }
            }
            catch (Exception ex)
            {
                CommonMsgDlg.MsgDlg(this, "提示", "数据文件打开出错：" + ex.Message);
                return;
            }

            // The animation is ended in the catch before the error box, so no message box opens on
            // top of it.
            ShowGIFProc.Start(null, "数据校验中，请稍候......");
            try
            {
                ValidateDataFile(tbZipFile.Text);
            }
            catch (Exception ex)
            {
                ShowGIFProc.End();
                CommonMsgDlg.MsgDlg(this, "提示", "校验出错：" + ex.Message + ex.StackTrace);
            }
            finally
            {
                ShowGIFProc.End();
            }
        }

        private void ValidateDataFile(string zipFile)
        {
            // The data ZIP is extracted before the ini is read, so it is already unpacked even if
            // the taxonomy check below fails.
            string tmpFolder = ExtractFile(zipFile);
            XsdInfo infoDict = ReadXsdZipFile(_iniFile);

             System.IO.FileInfo fileInfo = new System.IO.FileInfo(_iniFile);

             string baseFolder = fileInfo.DirectoryName;
                // The zip entry is resolved against the ini file's own folder, e.g. zip=tax.zip
                // beside map.ini gives tax.zip in that same folder.
                string xsdZipFile = System.IO.Path.Combine(baseFolder, infoDict.ZipFileName);
            // A blank entry or a missing taxonomy ZIP ends validation with an exception, which the
            // click handler reports.
            if (string.IsNullOrEmpty(infoDict.ZipFileName) || !System.IO.File.Exists(xsdZipFile))
            {
                throw new Exception("数据映射关系有误，请修改映射配置信息。");
            }
            string taxonomyFolder = this.ExtractFile(xsdZipFile);
            var files = RecursiveInsFile(tmpFolder);
            // The point entry is a path inside the extracted taxonomy folder.
            string pointFile = System.IO.Path.Combine(taxonomyFolder, infoDict.PointFileName);

            string year = "2013";
            ValidateInsFiles(files, pointFile, year);
        }

        private void ValidateInsFiles(List<string> fileList, string xsdPointFile, string year)
        {
            this.richTextBox1.Clear();

            IConfig config = ConfigHelper.CreateDefConfig();
            // Resource extraction is started only when the config does not already report it
            // complete.
            if (!config.ExtractComplete)
            {
                Resource.ResourceManagers.ExtractAssData(config);
            }

            int cnt = 0;
            while (!config.ExtractComplete)
            {
                // Polls every 500 ms: cnt 0 through 60 pass, and the check at 61 throws, so it
                // gives up after about 30 seconds.
                if (cnt++ > 60)
                {
                    throw new Exception("校验初始化失败，请联系管理员");
                }

                Thread.Sleep(500);
            }

            // A single validator is reused for every file.
            ImportValidater vs = new ImportValidater(year);

            string reportName = System.IO.Path.GetTempFileName();

            bool errFlag = false;
            RichTextBox logView = this.richTextBox1;
            // Passing files add nothing to the log; a failing file adds a banner with its name,
            // then each failed rule's id and definition followed by that rule's messages.
            for (int i = 0, size = fileList.Count; i < size; i++)
            {
                List<ValidateMsg> msgs;
                if (!vs.Validate(config,ImportItem.FromFolder(fileList[i]), xsdPointFile, out msgs))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileList[i]);

                    logView.AppendText("\r\n");
                    logView.AppendText("\r\n");
                    logView.AppendText(string.Format("======================================================\r\n"));
                    logView.AppendText(string.Format("===============校验出错：文件{0}未通过校验\r\n", fileInfo.Name));
                    logView.AppendText(string.Format("======================================================\r\n"));

                    errFlag = true;
                    foreach (var msg in msgs)
                    {
                        logView.AppendText(string.Format("规则{0}：“{1}”未通过\r\n", msg.Id, msg.Define));
                        foreach (var item in msg.Msg)
                        {
                            logView.AppendText(item.MsgInfo + "\r\n");
                        }
                    }
                }
            }

            // Ended before the result box below appears.
            ShowGIFProc.End();


            // Set when any file failed; an empty file list is reported as correct.
            if (errFlag)
            {
                CommonMsgDlg.MsgDlg(this, "提示", "校验完成，数据存在部分错误。");
            }
            else
            {
                CommonMsgDlg.MsgDlg(this, "提示", "校验完成，数据正确。");
            }
        }



        /// <summary>
        /// Collects depth-first, listing a folder's own files before those in its subfolders, and
        /// matches the extensions case-insensitively, so .XML counts too.
        /// </summary>
        private List<string> RecursiveInsFile(string tmpFolder)
        {
            List<string> result = new List<string>();
            RecursiveInsFileSub(ref result, tmpFolder);
            return result;
        }

        private void RecursiveInsFileSub(ref List<string> result, string tmpFolder)
        {
            foreach (string f in System.IO.Directory.GetFiles(tmpFolder))
            {
                if (f.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)
                    || f.EndsWith(".xbrl", StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(f);
                }
            }
            foreach (string d in System.IO.Directory.GetDirectories(tmpFolder))
            {
                RecursiveInsFileSub(ref result, d);
            }

        }

        /// <summary>
        /// ReadString gets null as its default, so an absent key leaves that name null; the XsdInfo
        /// made first is replaced inside the using block.
        /// </summary>
        private XsdInfo ReadXsdZipFile(string iniFile)
        {
            XsdInfo zipDict = new XsdInfo();

            using (IniFileReader f = new IniFileReader(iniFile))
            {
                zipDict = new XsdInfo();
                zipDict.ZipFileName = f.ReadString("SYS_XSDZIP", "zip", null);
                zipDict.PointFileName = f.ReadString("SYS_XSDZIP", "point", null);
            }

            return zipDict;
        }

        private string ExtractFile(string zipFileName)
        {
            // Each call makes a fresh temp folder named by OrderGenerator, so the data and the
            // taxonomy land in separate folders; nothing here deletes them.
            string tmpPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), OrderGenerator.NewStringOrder());
            ExtractFile(zipFileName, tmpPath);

            return tmpPath;
        }

        private void ExtractFile(string dataFileName, string tmpFolder)
        {
            if (!System.IO.Directory.Exists(tmpFolder))
            {
                System.IO.Directory.CreateDirectory(tmpFolder);
            }
            // A trailing backslash is added to the folder path given to UnZip.
            Miletra.Common.ZipUnZipManager.UnZip(dataFileName, tmpFolder+"\\");
        }

        void btnBrowse_Click(object sender, EventArgs e)
        {
            // Only .zip files are offered; the chosen path just fills the text box, and validation
            // waits for the validate button.
            _dlgFileOpen = new OpenFileDialog();
            _dlgFileOpen.ValidateNames = true;
            _dlgFileOpen.CheckPathExists = true;
            _dlgFileOpen.DefaultExt = ".zip";
            _dlgFileOpen.Filter = "ZIP (ZIP压缩包)(*.zip)|*.zip";
            if (_dlgFileOpen.ShowDialog(this) == DialogResult.OK)
            {
                this.tbZipFile.Text = _dlgFileOpen.FileName;
            }
        }
    }
}
