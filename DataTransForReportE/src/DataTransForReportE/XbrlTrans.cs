/*
 * Runs the conversion of one file through XbrlFileTrans, built from the cached taxonomy scheme,
 * and then reports the file's entity code through the callback.
 */
using CaltaFen.XBRL.TaxonomyService;
using System;

namespace DataTransForReportE
{
    internal class XbrlTrans
    {
        private TransSetting _transSetting;

        private string _tarFolder;

        private AutoDbItem _file;

        private Action<string> _setThreadValue;

        private ThreadMgr _threadMgr;

        public XbrlTrans(ThreadMgr threadMgr, TransSetting transSetting, string tarFolder, AutoDbItem file)
        {
            _threadMgr = threadMgr;
            _transSetting = transSetting;
            _tarFolder = tarFolder;
            _file = file;
        }

        public void RunTrans(Action<string> setThreadValue)
        {
            _setThreadValue = setThreadValue;
            Start();
        }

        private void Start()
        {
            var fileTrans = new XbrlFileTrans(_transSetting.TaxCache.XsdInfo.Scheme);
            fileTrans.Execute(_tarFolder, _file, _transSetting);
            // Reached only after Execute returns; if Execute throws, the callback is not called.
            _setThreadValue(_file.Dwzdm);
        }
    }
}
