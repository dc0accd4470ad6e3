/*
 * Creates one text file per form on first use and turns rows into comma-separated, quoted lines.
 * The constructor indexes forms with mapped columns and all subforms by code. GetOrCreateWriter
 * opens or reuses the form's writer and returns a new row with unit code and period already set,
 * WriteRow writes it, and Close flushes every writer. Blob data is written to separate files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CaltaFen.XBRL.DataTransForReportE;
using DataTransForReportE;

namespace CaltaFen.XBRL.ReportE
{
    internal class TxtWriterMgr
    {
        readonly Dictionary<string, FormMapItem> _dic;
        readonly Dictionary<string, StreamWriterWrapper> _dicWriter;
        TransSetting _transSetting;
        string _tmpFolder;

        public TxtWriterMgr(string tmpFolder, TransSetting transSetting)
        {
            _tmpFolder = tmpFolder;
            _transSetting = transSetting;
            _dic = new Dictionary<string, FormMapItem>();
            _dicWriter = new Dictionary<string, StreamWriterWrapper>();
            foreach (FormMapItem item in transSetting.FormList)
            {
                if (item.MapColCount > 0)
                {
                    // Forms are keyed by sub code when set, else by form code; a duplicate code
                    // makes Dictionary.Add throw.
                    _dic.Add(item.SubCode ?? item.FormCode, item);
                }
                foreach (var subFormItem in item.SubForms)
                {
                    _dic.Add(subFormItem.SubCode, subFormItem);
                }
            }
        }



        public TxtRow GetOrCreateWriter(string formCode, string dwzdm, string sq)
        {
            StreamWriterWrapper streamWriter;
            if (!_dicWriter.TryGetValue(formCode, out streamWriter))
            {
                FormMapItem formMap = null;
                if (!_dic.TryGetValue(formCode, out formMap))
                {
                    // Unknown codes are cached as null, so later calls return null without another
                    // lookup.
                    _dicWriter.Add(formCode, null);
                    return null;
                }
                string txtFile = Path.Combine(_tmpFolder, formMap.DataFileName);
                // Each form's file is created under the temp folder and overwritten, not appended
                // to.
                streamWriter = new StreamWriterWrapper(formMap, txtFile, false);
                _dicWriter.Add(formCode, streamWriter);
            }
            if (streamWriter == null)
            {
                return null;
            }

            TxtRow txtRow = streamWriter.CreateRow();

            txtRow.SetValue(0, dwzdm);
            // Column 0 is the unit code; every form except "FMDM" also gets the period in column
            // 1, defaulting to "1".
            if (!"FMDM".Equals(formCode))
            {
                txtRow.SetValue(1, string.IsNullOrEmpty(sq) ? "1" : sq);
            }

            return txtRow;
        }

        public void WriteRow(TxtRow txtRow)
        {
            // The row's writer is marked busy for the whole row, so its fields go out together.
            txtRow.Lock();
            try
            {
                for (int i = 0, iMax = txtRow.Count; i < iMax; i++)
                {
                    if (i == 0)
                    {
                        txtRow.Write(string.Format("\"{0}\"", txtRow[i]));
                    }
                    else
                    {
                        txtRow.Write(string.Format(",\"{0}\"", txtRow[i]));
                    }
                    if (i == iMax - 1)
                    {
                        // The line ends after the last column; a row of zero columns writes
                        // nothing.
                        txtRow.Write("\r\n");
                    }
                }
            }
            finally
            {
                txtRow.UnLock();
            }
        }

        public void Close()
        {
            foreach (StreamWriterWrapper item in _dicWriter.Values)
            {
                // Null entries from unknown codes are skipped.
                if (item == null)
                {
                    continue;
                }
                item.Flush();
                item.Close();
            }
        }

        /// <summary>
        /// base64Data must be valid Base64, and any existing file is replaced.
        /// </summary>
        public void CreateBlobFile(string zipFileName, string base64Data)
        {
            using (FileStream sw = new FileStream(zipFileName, FileMode.Create))
            {
                byte[] buffer = Convert.FromBase64String(base64Data);
                sw.Write(buffer, 0, buffer.Length);
                sw.Flush();
            }
        }
    }
}
