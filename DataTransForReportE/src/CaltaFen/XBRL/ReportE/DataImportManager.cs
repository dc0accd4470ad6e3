/*
 * Runs an import of a zipped data file on a worker thread and packs the converted result into an
 * output zip. Init stores the file names and period and must come before Import; SetListener is
 * optional, and each log or progress call is skipped when its listener is null. The worker unzips
 * the input into one temp folder and collects the .xml and .xbrl files found there. It loads the
 * settings from the XML and ini files, builds an ImportMapHelper of column-to-element maps, and
 * runs one XbrlImporter per file into a shared TxtWriterMgr that writes into a second temp folder.
 * That folder, plus a copy of the settings XML, becomes the output zip, while SetThreadValue turns
 * per-file completion callbacks into progress between 75 and 99.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using CaltaFen.XBRL.InstanceService;
using System.Xml;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Resource;
using CaltaFen.XBRL.Validate;
using System.Data.SqlClient;
using CaltaFen.JavaLib;

namespace CaltaFen.XBRL.ReportE
{
    public class DataImportManager
    {
        private global::DataTransForReportE.ILogWriter _logWriter;
        private global::DataTransForReportE.IProgress _progresser;

        private String _iniFileName;
        private String _xmlFileName;
        private String _inFileName;
        private String _outZipFileName;
        /// <summary>
        /// _finishCount counts completion callbacks received by SetThreadValue, and _count is set
        /// to the number of instance files in DoImport; together they drive the progress value.
        /// </summary>
        private int _finishCount;
        private int _count;
        /// <summary>
        /// Output folder whose top-level files are zipped; the worker assigns a newly generated
        /// name on each run.
        /// </summary>
        private String _tmpFolder;

        private TxtWriterMgr _txtWriterMgr;

        private String _period;

        private global::DataTransForReportE.ThreadMgr _threadMgr;

        public DataImportManager(global::DataTransForReportE.ThreadMgr threadMgr)
        {
            this._threadMgr = threadMgr;
        }

        public void SetListener(global::DataTransForReportE.ILogWriter logWriter, global::DataTransForReportE.IProgress progresser)
        {
            this._logWriter = logWriter;
            this._progresser = progresser;
        }

        public void Init(
            String iniFileName, String xmlFileName, String inFileName, String outZipFileName, String period)
        {
            this._period = period;
            // A null or empty period falls back to the fixed default; whatever period is stored
            // must be exactly 9 characters, or the worker throws before touching any file.
            if (String.IsNullOrEmpty(period))
            {
                this._period = "2013N0001"; // 默认20130928时的期间定义
            }

            this._iniFileName = iniFileName;
            this._xmlFileName = xmlFileName;
            this._inFileName = inFileName;
            this._outZipFileName = outZipFileName;
        }

        public void Import()
        {
            // Start and the first progress value run on the caller's thread; the import itself
            // runs on a thread from ThreadMgr, so this returns at once and the outcome arrives
            // only through the listener's End.
            Start();
            SetValue(1, "开始执行...");
            Thread thread = _threadMgr.CreateThread(new ThreadStart(ImportByThread));
            thread.Start();
        }

        private void ImportByThread()
        {
            try
            {
                // Two separate temp folders with generated names: _tmpFolder collects converted
                // output for the final zip, and extractFolder receives the unzipped input.
                _tmpFolder = Path.Combine(Path.GetTempPath(), com.miletra.util.OrderGenerator.NewStringOrder());
                String extractFolder = Path.Combine(Path.GetTempPath(), com.miletra.util.OrderGenerator.NewStringOrder());

                if (String.IsNullOrEmpty(this._period) || this._period.Length != 9)
                {
                    throw new Exception("导入时期解析有误");
                }
                com.miletra.period.PeriodWrapper pw = new com.miletra.period.PeriodWrapper(this._period);
                // The fifth character of the period is passed to every XbrlImporter as the type;
                // for the default "2013N0001" this is "N".
                String type = this._period.Substring(4, 1);

                // 建立解压缩时需要的临时文件夹
                if (!Directory.Exists(_tmpFolder))
                {
                    Directory.CreateDirectory(_tmpFolder);
                }
                if (!Directory.Exists(extractFolder))
                {
                    Directory.CreateDirectory(extractFolder);
                }

                WriteLog(0, "开始解压数据文件");
                SetValue(0, "开始解压数据文件");
                ExtractFile(this._inFileName, extractFolder);

                WriteLog(0, "完成解压数据文件");
                SetValue(2, "完成解压数据文件");

                // Instance files are the .xml and .xbrl files anywhere under the extracted tree,
                // in depth-first order.
                List<String> insFileList = RecursiveInsFile(extractFolder);
                if (insFileList.Count == 0)
                {
                    // With no instance file the run ends as a success with no error text, and no
                    // output zip is written.
                    this.End(null);
                    return;
                }

                global::DataTransForReportE.TransSetting transSetting = PrepareImport();

                WriteLog(0, "开始校验分类标准及实例文档");
                FileInfo infoIni = new FileInfo(this._iniFileName);
                String xsdZipFile = Path.Combine(
                        infoIni.Directory.FullName, transSetting.TaxCache.XsdInfo.ZipFileName);
                WriteLog(75, "校验完毕，准备导入");
                SetValue(75, "检验完毕，准备导入");

                ImportMapHelper helper = MakeParamDic(transSetting);

                // The period's latest date from PeriodWrapper and the type character are handed to
                // each per-file importer.
                DoImport(transSetting, _tmpFolder, insFileList, helper, pw.GetLastestDate(), type);

            }
            catch (Exception e)
            {
                // Any failure in the worker (the period check, unzip, settings parsing or
                // conversion) is reported through End with its message, or with a generic message
                // when that message is empty.
                this.End(String.IsNullOrEmpty(e.Message) ? "程序执行出错，请联系管理员" : e.Message);
            }
        }

        /// <summary>
        /// system12 不用校验
        /// </summary>
        /// <param name="fileList"></param>
        /// <param name="xsdZipFile"></param>
        /// <param name="pointFile"></param>
        private void ValidateInsFiles(List<String> fileList, String xsdZipFile, String pointFile, String year)
        {
            IConfig config = ConfigHelper.CreateDefConfig();

            if (!config.ExtractComplete)
            {
                ResourceManagers.ExtractAssData(config);
            }

            // Waits for the asset extraction by polling every 500 ms; the check throws once n
            // reaches 61, that is after 61 sleeps, about 30.5 seconds.
            int n = 0;
            while (!config.ExtractComplete)
            {
                if (n++ > 60)
                {
                    throw new Exception("校验初始化失败，请联系管理员");
                }
                Thread.Sleep(500);
            }

            String tmpFolder = Path.Combine(Path.GetTempPath(), com.miletra.util.OrderGenerator.NewStringOrder());
            ExtractFile(xsdZipFile, tmpFolder);
            String pntFile = Path.Combine(tmpFolder, pointFile);
            ImportValidater validater = new ImportValidater(year);

            // Failures of all files are gathered in one temp file: each failing file gets a
            // banner, followed by every failed rule id, its definition and its message items.
            String errFile = Path.GetTempFileName();

            bool isWrong = false;

            using (StreamWriter sw = new StreamWriter(errFile))
            {
                for (int i = 0, n1 = fileList.Count; i < n1; i++)
                {
                    List<CaltaFen.XBRL.Validate.Interface.ValidateMsg> msgs;
                    if (!validater.Validate(config, ImportItem.FromFolder(fileList[i]), 
                            pntFile, out msgs))
                    {
                        FileInfo file = new FileInfo(fileList[i]);
                        sw.WriteLine();
                        sw.WriteLine();
                        sw.WriteLine(String.Format("======================================================"));
                        sw.WriteLine(String.Format("===============校验出错：文件{0}未通过", file.Name));
                        sw.WriteLine(String.Format("======================================================"));

                        isWrong = true;

                        foreach (CaltaFen.XBRL.Validate.Interface.ValidateMsg msg in msgs)
                        {
                            sw.Write(String.Format("规则{0}：“{1}”未通过", msg.Id, msg.Define));
                            foreach (CaltaFen.XBRL.Validate.Interface.MsgItem item in msg.Msg)
                            {
                                sw.WriteLine(item);
                            }
                        }
                    }
                }
            }
            // A failed validation ends the run with the error file path but does not throw.
            if (isWrong)
            {
                this.End("检验有误，详情请看" + errFile);
            }
        }

        private List<String> RecursiveInsFile(String tmpFolder)
        {
            List<String> result = new List<string>();
            // One list is filled by the recursive helper across all folder levels.
            RecursiveInsFileSub(ref result, tmpFolder);
            return result;
        }

        private ImportMapHelper MakeParamDic(global::DataTransForReportE.TransSetting transSetting)
        {
            ImportMapHelper helper = new ImportMapHelper(transSetting);

            foreach (global::DataTransForReportE.FormMapItem form in transSetting.FormList)
            {
                // A form's own columns are mapped only when it has mapped columns, while its
                // sub-forms are mapped whatever the parent's count.
                if (form.MapColCount > 0)
                {
                    MakeParamDicSub(transSetting, form, ref helper);
                }

                if (form.SubForms.Count > 0)
                {
                    foreach (global::DataTransForReportE.FormMapItem subform in form.SubForms)
                    {
                        MakeParamDicSub(transSetting, subform, ref helper);
                    }
                }
            }

            return helper;
        }

        private void MakeParamDicSub(global::DataTransForReportE.TransSetting transSetting,
                global::DataTransForReportE.FormMapItem formPara, ref ImportMapHelper helper)
        {
            foreach (int col in formPara.Cols)
            {
                // Only mappings that validate and whose ElmKey is in ElmInfoDic are added; the
                // rest are dropped without notice.
                CaltaFen.XBRL.DataTransForReportE.Export.EpMapItem bo = formPara.GetMapInfoAndValid(
                    col, transSetting.ElmInfoDic, transSetting.TaskType[0], transSetting.DateTime);

                if (bo != null && !String.IsNullOrEmpty(bo.ElmKey) && transSetting.ElmInfoDic.ContainsKey(bo.ElmKey))
                {
                    // A form counts as float when its SubCode contains "_sub".
                    bo.IsFloat = (!String.IsNullOrEmpty(formPara.SubCode) && formPara.SubCode.Contains("_sub"));
                    // Maps are keyed by SubCode, or by FormCode when SubCode is null. A
                    // dimensional item is added once per index from 0 to GetMaxDimCount()-1, so a
                    // maximum of 3 adds indices 0, 1 and 2, while a non-dimensional item gets
                    // index 0 only.
                    if (bo.Dims.Count > 0)
                    {
                        for (int j = 0; j < bo.GetMaxDimCount(); j++)
                        {
                            helper.AddMap(formPara.SubCode ?? formPara.FormCode, bo, j);
                        }
                    }
                    else
                    {
                        helper.AddMap(formPara.SubCode ?? formPara.FormCode, bo, 0);
                    }
                }
            }
        }

        private void ExtractFile(String dataFileName, String tmpFolder)
        {
            // Creates the target folder if needed; UnZip then receives the folder path with a
            // trailing backslash appended.
            if (!Directory.Exists(tmpFolder))
            {
                Directory.CreateDirectory(tmpFolder);
            }

            // 解压缩文件
            Miletra.Common.ZipUnZipManager.UnZip(dataFileName, tmpFolder + "\\");
        }

        private void RecursiveInsFileSub(ref List<String> result, String tmpFolder)
        {
            // Files of a folder are added before descending into its subfolders, and the extension
            // check ignores case, so .XML and .Xbrl match too.
            foreach (String file in Directory.GetFiles(tmpFolder))
            {
                if (file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)
                    || file.EndsWith(".xbrl", StringComparison.OrdinalIgnoreCase))
                {
                    result.Add(file);
                }
            }

            foreach (String sub in Directory.GetDirectories(tmpFolder))
            {
                RecursiveInsFileSub(ref result, sub);
            }
        }

        private global::DataTransForReportE.TransSetting PrepareImport()
        {
            return ParseXmlSetAndIni(this._xmlFileName, this._iniFileName);
        }

        private global::DataTransForReportE.TransSetting ParseXmlSetAndIni(String xmlFullFileName, String iniFile)
        {
            XmlDocument document = new XmlDocument();
            document.Load(xmlFullFileName);

            global::DataTransForReportE.TransSetting transSetting = new global::DataTransForReportE.TransSetting();
            // The ini is loaded first, and the XML mapping is then read together with the
            // setting's own ElmInfoDic.
            transSetting.LoadSysInfoFromIni(iniFile);

            transSetting.LoadFrom(document, transSetting.ElmInfoDic);

            return transSetting;
        }

        private void DoImport(
            global::DataTransForReportE.TransSetting transSetting,
            String tmpFolder,
            List<String> insFileList,
            ImportMapHelper helper,
            DateTime date, String type)
        {
            // _count becomes the divisor for SetThreadValue's progress.
            _count = insFileList.Count;

            // One TxtWriterMgr writing into the output folder is shared by all files; it is closed
            // only after every file has been imported and before zipping.
            _txtWriterMgr = new TxtWriterMgr(tmpFolder, transSetting);

            foreach (String insFile in insFileList)
            {
                // Map indices are cleared before each file so each instance numbers afresh; each
                // file gets its own XbrlImporter, with SetThreadValue as its completion callback.
                helper.ClearIdx();
                XbrlImporter importer = new XbrlImporter(date, type, transSetting);
                importer.Import(this.SetThreadValue, _txtWriterMgr, ImportItem.FromFolder(insFile), helper);
            }

            _txtWriterMgr.Close();

            //打包压缩文件
            FileInfo info = new FileInfo(_xmlFileName);
            // The settings XML is copied next to the output so it is packed as well; File.Copy
            // without overwrite throws if a file of that name already exists in the folder.
            File.Copy(_xmlFileName, Path.Combine(_tmpFolder, info.Name));
            ICSharpCode.SharpZipLib.Zip.FastZip zip = new ICSharpCode.SharpZipLib.Zip.FastZip();
            // Recursion is off, so only the top-level files of the output folder go into the zip.
            zip.CreateZip(this._outZipFileName, _tmpFolder, false, null, "sys");

            WriteLog(0, "转换成功");
            this.SetValue(100, "转换成功");
            if (this._progresser != null)
            {
                // Success is signalled straight to the listener's End with null.
                this._progresser.End(null);
            }
        }

        /// <summary>
        /// 即一个实例文档的 import 执行完毕后，会异步调用此方法，因为不是同步写入的，所用的 同步方法
        /// 暂时来说，利用此方法做为进度条，不再写入 日志文件 system62.log 了
        /// </summary>
        /// <param name="dwzdm"></param>
        public void SetThreadValue(String dwzdm)
        {
            this.WriteLog(0, "完成转换：" + dwzdm);

            this._finishCount++;
            // Before the last file, progress is finished*25/count+75 with integer division: 2 of 4
            // files gives 50/4 = 12, so 87. The last callback sets 99 instead and leaves 100 to
            // DoImport.
            if (this._finishCount == this._count)
            {
                this.WriteLog(0, "完成全部转换，准备结束");
                this.SetValue(99, "完成全部转换，准备结束");

                return;
            }
            this.SetValue(this._finishCount * 25 / this._count + 75, "完成转换：" + dwzdm);
        }

        private void WriteLog(int level, String msg)
        {
            if (this._logWriter != null)
            {
                this._logWriter.WriteLog(level, msg);
            }
        }

        private void Start()
        {
            if (this._progresser != null)
            {
                this._progresser.Start();
            }
            this.WriteLog(0, "开始解析数据");
        }

        private void SetValue(int pos, String msg)
        {
            if (this._progresser != null)
            {
                this._progresser.SetValue(pos, msg);
            }
            this.WriteLog(0, "正在执行--" + msg);
        }

        private void End(String errStr)
        {
            if (this._progresser != null)
            {
                this._progresser.End(errStr);
            }
            // A null or empty error counts as success and is logged at level 0; otherwise the
            // error is appended and logged at level 1.
            if (String.IsNullOrEmpty(errStr))
            {
                this.WriteLog(0, "完成解析");
            }
            else
            {
                this.WriteLog(1, "解析出错" + errStr);
            }
        }
    }

    public class ImportItem
    {
        public String XsdFile { set; get; }

        public String InsFile { set; get; }

        public String LinkDefFile { set; get; }

        public String LinkPreFile { set; get; }

        public String LinkCalcFile { set; get; }

        public String LinkLabelEnFile { set; get; }

        public String LinkLabelZhFile { set; get; }


        /// <summary>
        /// Fills only InsFile with the given path; the other file properties stay null.
        /// </summary>
        public static ImportItem FromFolder(String insFile)
        {
            ImportItem item = new ImportItem();
            item.InsFile = insFile;
            return item;
        }
    }
}
