/*
 * Exposes the report export and import service to COM callers. Export and Import each create a
 * data manager on the shared ThreadMgr and attach a new TaskRecorder as its progress and log
 * listener. Each stores that recorder under a newly generated task id and returns the id.
 * GetProgress reads the recorder by id, and once every recorded task has ended it clears the
 * ThreadMgr. InitMapping and Validate show modal dialogs instead, and each operation first points
 * the static TaxonomyService.Config.AppPath at this instance's _appPath.
 */
using DataTransForReportE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CaltaFen.XBRL.MappingOcx;
using System.IO;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.CommonControl;
using System.Runtime.InteropServices;
using com.miletra.util;

namespace CaltaFen.XBRL.ReportE
{
    /// <summary>
    /// Adapts the COM IMappingIntf to the IDelMap that MapSetForm takes, forwarding each call
    /// unchanged; it keeps whatever interface it was given, so a null MapIntf makes every forwarded
    /// call fail.
    /// </summary>
    internal class DelMapWrapper : IDelMap
    {
        IMappingIntf _intf;

        public DelMapWrapper(IMappingIntf intf)
        {
            _intf = intf;
        }

        #region IDelMap 成员

        public string[] DelGetFormList()
        {
            return _intf.DelGetFormList();
        }

        public string DelGetFormData(string formCode)
        {
            return _intf.DelGetFormData(formCode);
        }

        public string DelGetZBText(string formCode, int col, int row)
        {
            return _intf.DelGetZBText(formCode, col, row);
        }

        #endregion
    }

    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through its interfaces, not
    /// through a generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D2E3AE0C-E53C-478F-87D2-B8F2BCF6FC24")]
    public class ReportEServ : IReportEServ,IDisposable
    {
        /// <summary>
        /// Maps each task id to its recorder for every Export and Import started; entries are never
        /// removed one by one, so finished tasks stay queryable and keep counting in AllTasksEnded.
        /// </summary>
        private Dictionary<string, TaskRecorder> _taskDic;
        ThreadMgr _threadMgr;
        object _lock = new object();

        string _appPath;
        /// <summary>
        /// Parameterless constructor, as COM activation requires.
        /// </summary>
        public ReportEServ()
        {
            try
            {
                _threadMgr = new ThreadMgr();
                _taskDic = new Dictionary<string, TaskRecorder>();
                var assLocation = this.GetType().Assembly.Location;


                // The static taxonomy path and _appPath both point at the "xbrl" subfolder of the
                // host app domain's base directory.
                TaxonomyService.Config.AppPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xbrl");
                _appPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xbrl");
                // The global config file sits beside the assembly with ".config" appended, e.g.
                // ReportE.dll gives ReportE.dll.config.
                String filePath = assLocation+".config";
                if (!Core.ConfigurationHelper.ConfigurationHelper.Instance.LoadGobalConfig(filePath))
				{
					return;
				}
            }
            catch (Exception ex)
            {
                // Errors are shown in a dialog rather than rethrown, so the object is still
                // created even if some fields were not set.
                CaltaFen.CommonControl.CommonMsgDlg.ErrorDlg("错误", ex.Message + "\r\n" + ex.StackTrace);
            }

        }
        /// <summary>
        /// Unlike the parameterless constructor, this one neither loads the global config nor sets
        /// TaxonomyService.Config.AppPath; each operation applies _appPath later.
        /// </summary>
        public ReportEServ(string appPath)
        {
            try
            {
                _threadMgr = new ThreadMgr();
                _taskDic = new Dictionary<string, TaskRecorder>();
                _appPath = appPath;
            }
            catch (Exception ex)
            {
                CaltaFen.CommonControl.CommonMsgDlg.ErrorDlg("错误", ex.Message + "\r\n" + ex.StackTrace);
            }
            
        }
        #region IReportEServ 成员

        /// <summary>
        /// Must be set before InitMapping, which wraps it for MapSetForm.
        /// </summary>
        public IMappingIntf MapIntf { get; set; }

        public void InitMapping(string iniFileName)
        {
            try
            {
                // Reassigned on every call because Config.AppPath is static and another instance
                // may have pointed it elsewhere.
                TaxonomyService.Config.AppPath = _appPath;
                MapSetForm frm = new MapSetForm(iniFileName, new DelMapWrapper(MapIntf));
                frm.StartPosition = FormStartPosition.CenterScreen;
                FormUtil.ShowModalForm(null, frm);
                // A dialog is not disposed when it closes; left to the finalizer, mono's Form
                // finalizer lays out its owner again and kills the host.
                frm.Dispose();
            }
            catch (Exception ex)
            {
                CaltaFen.CommonControl.CommonMsgDlg.ErrorDlg("错误", ex.Message + "\r\n" + ex.StackTrace);
            }
           
        }

        public string Export(string zipFileName, string iniFileName, string outFolder, string period)
        {
            TaxonomyService.Config.AppPath = _appPath;
            // Dictionary.Add throws on a repeated key, so each generated id must be new.
            string taskId = OrderGenerator.NewStringOrder();

            DataExportManager mgr = new DataExportManager(_threadMgr);
            TaskRecorder task = new TaskRecorder();
            _taskDic.Add(taskId, task);
            // The recorder is attached before Init and Export, so anything they report through the
            // listener reaches it; until its Start runs, CurValue is 0.
            mgr.SetListener(task, task);
            mgr.Init(iniFileName, zipFileName, outFolder);
            mgr.Export();

            return taskId;
        }

        /// <summary>
        /// Parameter names differ from the interface's, but binding is by position: the interface's
        /// inFolder and zipFileName arrive here as inFileName and outZipFileName.
        /// </summary>
        public string Import(string iniFileName, string xmlFileName, string inFileName, string outZipFileName, string period)
        {
            TaxonomyService.Config.AppPath = _appPath;
            string taskId = OrderGenerator.NewStringOrder();

            DataImportManager mgr = new DataImportManager(_threadMgr);
            TaskRecorder task = new TaskRecorder();
            _taskDic.Add(taskId, task);
            mgr.SetListener(task, task);
            mgr.Init(iniFileName, xmlFileName, inFileName, outZipFileName, period);
            mgr.Import();

            return taskId;
        }

        /// <summary>
        /// After this call _lock is null, so a later GetProgress fails inside its lock and reports
        /// failure through the catch.
        /// </summary>
        public void FreeObj()
        {
            this._lock = null;
            this._taskDic.Clear();
            this._threadMgr.Dispose();
            this.MapIntf = null;
            GC.Collect();
            GC.Collect();
        }

        #endregion

        /// <summary>
        /// Unlike InitMapping, exceptions here are not caught and reach the caller.
        /// </summary>
        public void Validate(string iniFileName, string xmlFileName)
        {
            TaxonomyService.Config.AppPath = _appPath;
            ValidateForm vf = new ValidateForm(iniFileName, xmlFileName);
            FormUtil.ShowModalForm(null, vf);
            vf.Dispose();
        }

        /// <summary>
        /// An unknown id gives Step -1 with a not-found message. Otherwise Step and Msg are copied
        /// from the recorder, and Success is false only at -1; e.g. a task that ended with error
        /// text E gives Step -1, Msg E, Success false.
        /// </summary>
        public ProgressResult GetProgress(string taskId)
        {
            ProgressResult result = new ProgressResult();

            try
            {
                lock (_lock)
                {
                    TaskRecorder recorder = null;
                    if (!_taskDic.TryGetValue(taskId, out recorder))
                    {
                        result.Msg = "未能找到该任务";
                        result.Step = -1;
                        result.Success = false;
                        return result;
                    }
                    result.Msg = recorder.CurMsg;
                    result.Step = recorder.CurValue;
                    result.Success = true;
                    if (result.Step == -1)
                    {
                        result.Success = false;
                    }

                    return result;
                }

            }
            catch (Exception ex)
            {
                // Any exception becomes Step -1 with its message appended.
                result.Msg = "程序发生异常" + ex.Message;
                result.Step = -1;
                result.Success = false;
                return result;
            }
            finally
            {
                // Once a task reaches an end state (-1 or 100) and no other recorded task is still
                // running, the shared ThreadMgr is cleared.
                if ((result.Step == -1 || result.Step == 100) && AllTasksEnded())
                {
                    // Runs after either return above and reads the Step already filled in, so an
                    // unknown id (Step -1) can also trigger the clear.
                    this._threadMgr.Clear(); 
                }
            }

        }

        /// <summary>
        /// True when every recorder is at 100 or -1, and also for an empty table; e.g. values {100,
        /// -1} give true, while {100, 0} give false because a task not yet started counts as
        /// running.
        /// </summary>
        private bool AllTasksEnded()
        {
            foreach (TaskRecorder t in _taskDic.Values)
            {
                if (t.CurValue != -1 && t.CurValue != 100)
                {
                    return false;
                }
            }
            return true;
        }

        #region IDisposable 成员

        /// <summary>
        /// Releases only the ThreadMgr; the task table, lock and MapIntf are left as they are.
        /// </summary>
        public void Dispose()
        {
            if (_threadMgr != null)
            {
                _threadMgr.Dispose();
            }
        }

        #endregion
    }
   
}
