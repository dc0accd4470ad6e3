/*
 * Turns a zipped data package into a zipped set of converted output files, reporting progress
 * along the way. Init checks the inputs and fixes a timestamped output folder, and SetListener
 * optionally attaches a log and a progress sink. Export then runs ExportByThread on a thread owned
 * by ThreadMgr. That thread unzips the package into a temp folder and builds a TransSetting from
 * the ini and the package's xml. DoExport then splits every form's rows into per-unit files and
 * runs one XbrlTrans per file, with SetThreadValue as the callback. When the last conversion
 * reports back, SetThreadValue zips the output folder and End removes the input package and the
 * unzipped folder. Progress moves 1, 5, 20, then 25–50 across forms and 50–100 across conversions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Threading;
using Miletra.Common;
using com.miletra.util;
using CaltaFen.XBRL.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace DataTransForReportE
{
    /// <summary>
    /// 线程管理类
    /// </summary>
    public class ThreadMgr : IDisposable
    {
        /// <summary>
        /// 线程集合
        /// </summary>
        List<Thread> _threads;

        /// <summary>
        /// 构造
        /// </summary>
        public ThreadMgr()
        {
            _threads = new List<Thread>();
        }

        /// <summary>
        /// 创建线程
        /// </summary>
        public Thread CreateThread(ThreadStart threadStart)
        {
            Thread th = new Thread(threadStart);
            _threads.Add(th);
            return th;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            foreach (Thread th in _threads)
            {
                // The test is i++ < 200, so the body runs at most 200 times; at 50 ms each, that
                // is about 10 seconds of waiting per thread.
                for (int i = 0; i++ < 200; )
                {
                    if (th.ThreadState == ThreadState.Stopped)
                    {
                        break;
                    }
                    Thread.Sleep(50);
                }
                // Reached either once the thread reports Stopped or after the 10-second wait has
                // run out.
                th.Abort();
            }
            // Emptying the list lets the same ThreadMgr track a new set of threads afterwards.
            _threads.Clear();
            Thread.Sleep(50);
        }

        public void Dispose()
        {
            this.Clear();
        }
    }

    /// <summary>
    /// 数据导出管理类
    /// </summary>
    public class DataExportManager
    {
        /// <summary>
        /// 映射配置文件
        /// </summary>
        private string _iniFile;

        /// <summary>
        /// 数据文件
        /// </summary>
        private string _dataFileName;

        /// <summary>
        /// 目标输出文件夹
        /// </summary>
        private string _tarOutFolder;


        /// <summary>
        /// 日志对象
        /// </summary>
        private ILogWriter _logWriter = null;

        /// <summary>
        /// 进度对象
        /// </summary>
        private IProgress _progresser = null;

        //执行记录数
        private int _count;

        //已执行数
        private int _finishCount;

        //zip包解压文件夹
        private string _tarFolder;

        /// <summary>
        /// 结束
        /// </summary>
        private bool _end;

        //threadMgr
        private ThreadMgr _threadMgr;

        /// <summary>
        /// 数据导出管理类
        /// </summary>
        /// <param name="threadMgr"></param>
        public DataExportManager(ThreadMgr threadMgr)
        {
            // The same ThreadMgr is also passed to every XbrlTrans in ExecTrans, so one Clear or
            // Dispose covers the export thread and the conversions alike.
            _threadMgr = threadMgr;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="iniFile">ini配置文件</param>
        /// <param name="dataFileName">数据文件</param>
        /// <param name="tarFolder">输出目录</param>
        public void Init(string iniFile, string dataFileName, string tarFolder)
        {
            // Init has to run before Export, because every path used by the export thread is set
            // here; a missing file throws before any field changes.
            if (!File.Exists(iniFile))
            {
                throw new Exception("映射文件不存在");
            }

            if (!File.Exists(dataFileName))
            {
                throw new Exception("数据文件不存在");
            }

            _iniFile = iniFile;
            _dataFileName = dataFileName;



            _tarFolder = tarFolder;
            // The time format uses hyphens instead of colons so the name is a valid folder name,
            // and the zip later goes beside it as this path plus ".zip". Two runs started in the
            // same second would share one folder.
            _tarOutFolder = Path.Combine(tarFolder, DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss"));
        }

        /// <summary>
        /// 设置监听对象即进度对象（可选）
        /// </summary>
        /// <param name="logWriter"></param>
        /// <param name="progresser"></param>
        public void SetListener(ILogWriter logWriter, IProgress progresser)
        {
            // Both may be null, and every use below checks for that; they must be set before
            // Export for Start to reach the progress sink.
            _logWriter = logWriter;
            _progresser = progresser;
        }


        #region 开始执行

        /// <summary>
        /// 导出(涉及导入)
        /// </summary>
        public void Export()
        {
            // Export returns as soon as the thread starts, so success or failure reaches the
            // caller only through the progress sink's End and the log.
            Start();
            SetValue(1, "开始执行...");

            Thread th = _threadMgr.CreateThread(ExportByThread);
            th.Start();
        }

        /// <summary>
        /// 执行
        /// </summary>
        private void ExportByThread()
        {

            try
            {
                //临时解压文件
                string tmpFolder = Path.Combine(Path.GetTempPath(), OrderGenerator.NewStringOrder());
                if (!Directory.Exists(tmpFolder))
                {
                    Directory.CreateDirectory(tmpFolder);
                }

                if (!Directory.Exists(_tarOutFolder))
                {
                    Directory.CreateDirectory(_tarOutFolder);
                }

                WriteLog(0, "解压数据文件");
                SetValue(5, "解压数据文件");
                this.ExtractFile(_dataFileName, tmpFolder);

                SetValue(20, "准备导出");
                WriteLog(0, "准备导出");
                // Setup errors such as a missing xml or a bad ini surface as exceptions and are
                // caught below.
                TransSetting transSetting = PrepareExport(tmpFolder);


                SetValue(25, "开始导出");
                WriteLog(0, "开始导出");
                DoExport(transSetting, tmpFolder);
            }
            catch (Exception e)
            {
                // Any failure ends the run with the exception message; End also deletes the
                // output folder.
                this.End(e.Message ?? "程序执行出错，请联系管理员");
                return;
            }            
        }

        /// <summary>
        /// 准备阶段
        /// </summary>
        /// <param name="tmpFolder"></param>
        /// <returns></returns>
        private TransSetting PrepareExport(string tmpFolder)
        {
            // Only the first xml file at the top level of the unpacked folder is used, because the
            // loop returns on its first pass; with no xml at all, the throw below is reached.
            foreach (string filePath in Directory.GetFiles(tmpFolder, "*.xml"))
            {
                return this.ParseXmlSetAndIni(filePath, _iniFile);
            }

            throw new Exception("任务终止：数据包文件有误");
        }


        #endregion


        #region 解压

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="dataFileName"></param>
        /// <param name="tmpFolder"></param>
        private void ExtractFile(string dataFileName, string tmpFolder)
        {
            if (!Directory.Exists(tmpFolder))
            {
                Directory.CreateDirectory(tmpFolder);
            }
            // The folder is created here as well, so ExtractFile also works when called on its
            // own.
            ZipUnZipManager.UnZip(dataFileName, tmpFolder + @"\");
        }

        #endregion


        #region 解析配置文件

        /// <summary>
        /// 解析配置文件
        /// </summary>
        /// <param name="xmlFullFileName"></param>
        /// <param name="iniFile"></param>
        /// <returns></returns>
        private TransSetting ParseXmlSetAndIni(string xmlFullFileName, string iniFile)
        {
            XmlDocument xmlSet = new XmlDocument();
            xmlSet.Load(xmlFullFileName);
            TransSetting transSetting = new TransSetting();
            // The ini settings are loaded first, and the xml is then read against the ElmInfoDic
            // of that same setting.
            transSetting.LoadSysInfoFromIni(iniFile);
            transSetting.LoadFrom(xmlSet, transSetting.ElmInfoDic);

            return transSetting;
        }

        #endregion

        #region 导出数据包

        /// <summary>
        /// 导出数据包
        /// </summary>
        /// <param name="transSetting"></param>
        /// <param name="tmpFolder"></param>
        private void DoExport(TransSetting transSetting, string tmpFolder)
        {
            List<AutoDbItem> xbrlDbList;
            // Phase one copies each form's rows into per-unit files through the writer manager;
            // the manager is disposed before phase two converts those files.
            using (XbrlWriterMgr xdmFileMgr = new XbrlWriterMgr(tmpFolder))
            {
                XbrlDBFileWriter xdmFileWriter = null;
                int formCount = transSetting.FormList.Count;
                for (int idx = 0; idx < formCount; idx++)
                {
                    FormMapItem formItem = transSetting.FormList[idx];
                    WriteLog(0, "正在转换" + formItem.FormCode);
                    // Integer division spreads the forms over 25–50; with 4 forms the steps are
                    // 25, 31, 37 and 43, because idx*25/4 gives 0, 6, 12 and 18.
                    SetValue(25 + idx * 25 / formCount, "正在转换" + formItem.FormCode);
                    // A form is processed base table first, then each of its subtables in the
                    // order they were loaded.
                    List<FormMapItem> allFormList = new List<FormMapItem>();
                    allFormList.Add(formItem);
                    foreach (FormMapItem child in formItem.SubForms)
                    {
                        allFormList.Add(child);
                    }

                    foreach (FormMapItem item in allFormList)
                    {
                        // A table without mapped columns is skipped, and its data file is never
                        // opened.
                        if (item.MapColCount == 0)
                        {
                            continue;
                        }
                        string datafileName;
                        string dataFilePath = GetDataFilePath(tmpFolder, item.DataFileName);
                        using (DbFileReader reader = new DbFileReader(transSetting, item, dataFilePath))
                        {
                            // preDwzdm starts empty for each data file, so the first row with a
                            // non-empty unit code always fetches a writer; after that, a writer is
                            // looked up again only when the unit code changes from the previous
                            // row.
                            string preDwzdm = string.Empty;
                            while (!reader.EndOfFile)
                            {
                                // The out value receives the raw text of the whole record, and
                                // that text is what gets written to the unit file.
                                DbRow row = reader.ReadLine(out datafileName);
                                if (row == null)
                                {
                                    // A null row comes from a blank line; it is skipped, and the
                                    // loop stops at end of stream.
                                    continue;
                                }
                                //数据文件载入后切换写入文件对象
                                if (!preDwzdm.Equals(row.Dwzdm))
                                {
                                    xdmFileWriter = xdmFileMgr.GetOrCreateWriter(row.Dwzdm);
                                    preDwzdm = row.Dwzdm;
                                }
                                // The form key written is FormCode alone for a base table whose
                                // SubCode equals it; otherwise it is FormCode&SubCode, for example
                                // "A01&A01_1".
                                string subFormCode = item.FormCode;
                                if (!item.FormCode.Equals(item.SubCode))
                                {
                                    subFormCode += "&" + item.SubCode;
                                }
                                xdmFileWriter.WriteLine(subFormCode, datafileName);
                            }
                        }
                    }
                }
                // The manager's own list is kept, as Dispose drops from it the files that fail to
                // close; each list item names one per-unit file to convert.
                xbrlDbList = xdmFileMgr.DBFileList;
            }



            SetValue(50, "开始导出");

            #region 转换
            // _count must be set before any conversion starts, because SetThreadValue divides by
            // it and compares against it.
            _count = xbrlDbList.Count;

            ExecTrans(transSetting, xbrlDbList);
            // With no per-unit files no conversion calls back, so completion is reported here.
            if (_count == 0)
            {
                SetThreadValue(string.Empty);
            }

            #endregion

            return;
        }

        /// <summary>
        /// 获取解压目录下的数据文件路径
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string GetDataFilePath(string folder, string fileName)
        {
            // Appending the separator stops a sibling folder such as "tmp12x" from passing as a
            // child of "tmp12".
            string baseFull = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(folder, fileName));
            // A datafile name that resolves outside the unpacked folder, such as "..\a.txt" or an
            // absolute path, stops the export; case is ignored in the comparison.
            if (!fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("任务终止：数据包文件有误");
            }
            return fullPath;
        }



        #endregion

        #region 执行转换

        private void ExecTrans(TransSetting transSetting, List<AutoDbItem> xbrlDbFileList)
        {
            foreach (AutoDbItem dbFileItem in xbrlDbFileList)
            {
                // Each unit file gets its own XbrlTrans, while all of them share the thread
                // manager, the setting and the timestamped output folder.
                XbrlTrans xbrlTrans = new XbrlTrans(this._threadMgr, transSetting, _tarOutFolder, dbFileItem);
                // SetThreadValue is the callback handed to each conversion.
                xbrlTrans.RunTrans(this.SetThreadValue);
            }
            return;
        }

        /// <summary>
        /// 设置线程进度
        /// </summary>
        /// <param name="dwzdm"></param>
        public void SetThreadValue(string dwzdm)
        {
            // The count is not incremented atomically; the conversions call back one after another
            // on the export thread.
            _finishCount++;
            // The _end flag makes the zip step and End run at most once, even if more callbacks
            // arrive after the count has been reached.
            if (_finishCount >= _count && !_end)
            {
                _end = true;
                // The zip is the folder path with ".zip" appended, so a folder at "D:\out\T" gives
                // "D:\out\T.zip" beside it; it survives End, which deletes only the folder.
                string savePath = _tarOutFolder.TrimEnd(Path.DirectorySeparatorChar) + ".zip";
                FastZip zip = new FastZip();
                // With recursion on and a null file filter, FastZip takes every file in every
                // subfolder.
                zip.CreateZip(savePath, _tarOutFolder, true, null);

                SetValue(100, "全部导出完成！");
                End(null);
            }
            else
            {
                // With 4 files, the first three callbacks report 62, 75 and 87; the fourth meets
                // the count and takes the completion branch above.
                SetValue(50 + this._finishCount * 50 / this._count, "转换完成：" + dwzdm);
            }
        }
        #endregion

        #region 状态相关

        /// <summary>
        /// Level 0 is used for progress messages and level 1 for the error path in End; without a
        /// log writer, nothing is written.
        /// </summary>
        private void WriteLog(int level, string msg)
        {
            if (_logWriter != null)
            {
                _logWriter.WriteLog(level, msg);
            }
        }

        /// <summary>
        /// Starts the progress sink, if one is set, before the first SetValue call.
        /// </summary>
        private void Start()
        {
            if (_progresser != null)
            {
                _progresser.Start();
            }
            WriteLog(0, "开始解析数据");
        }

        /// <summary>
        /// 设置进度
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="msg"></param>
        private void SetValue(int pos, string msg)
        {
            // Every progress step is also written to the log, whether or not a progress sink is
            // set.
            if (_progresser != null)
            {
                _progresser.SetValue(pos, msg);
            }
            WriteLog(0, "正在执行--" + msg);
        }

        /// <summary>
        /// A null or empty errStr means success; any other value is passed to the sink as the
        /// failure text.
        /// </summary>
        private void End(string errStr)
        {
            if (_progresser != null)
            {
                _progresser.End(errStr);
            }
            if (string.IsNullOrEmpty(errStr))
            {
                WriteLog(0, "完成解析");
            }
            else
            {
                WriteLog(1, "解析出错" + errStr);
            }

            // The input package is removed only on success; the unzipped output folder is removed
            // in both cases, leaving only the zip.
            if (string.IsNullOrEmpty(errStr))
            {
                File.Delete(_dataFileName);
            }
            if (Directory.Exists(_tarOutFolder))
            {
                Directory.Delete(_tarOutFolder, true);
            }
        }
        #endregion
    }
}
