/*
 * Runs two checks on an imported XBRL instance and collects their failures. The instance's
 * schemaRef is first pointed at the given schema file and the instance is loaded and checked by
 * GzwValidater. A Python script under the configured Arelle path is then started with the instance
 * path. Each line it prints is parsed, and failures are grouped by rule id in a dictionary that
 * OutputDataReceived fills while the process runs. Validate returns true only when neither check
 * reported anything, and any failure inside the check is rethrown as one general exception naming
 * the instance file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.Gzw;

namespace CaltaFen.XBRL.ReportE
{
    public class ImportValidater
    {
        /// <summary>
        /// Reset at the start of each Validate call and filled from the process output handler.
        /// </summary>
        Dictionary<string, ValidateMsg> _dicError;
        List<ValidateMsg> _errList;
        GzwValidater _gzwValidater;
        string _year;
        /// <summary>
        /// Matches output lines "[id] message``result": group 1 is the bracketed id and group 3
        /// starts at the last "``" because group 2 is greedy.
        /// </summary>
        Regex _regex = new Regex(@"^(\[[^\]]+\])(.*)(``.*)$");
        public ImportValidater(string year)
        {
            _year = year;
            _gzwValidater = new GzwValidater();
        }
        /// <summary>
        /// 校验
        /// </summary>
        public bool Validate(IConfig config, ImportItem importItem, string xbrlPointFileName, out List<ValidateMsg> errList)
        {
            _dicError = new Dictionary<string, ValidateMsg>();
            errList = new List<ValidateMsg>();
            // The instance file is rewritten on disk before loading, so the loaded instance
            // already points at the given schema.
            UpdateSchemeRef(importItem.InsFile, xbrlPointFileName);

            Instance instance = Instance.Load(config, importItem.InsFile);

            try
            {
                GzwValidater.Validate(instance, _year, ref errList);
                string logFileName = Path.Combine(Path.GetTempPath(), "ValidatorLog.txt");
                // An old log file is deleted before the script runs and writes a new one.
                if (File.Exists(logFileName))
                {
                    File.Delete(logFileName);
                }
                string file = Path.Combine(instance.DTS.Config.ArellePath, @"Arelle\program.py");
                ProcessStartInfo exeProcessStart = new ProcessStartInfo(Path.Combine(instance.DTS.Config.ArellePath, @"Python32\python.exe"));
                string referedFile = Path.Combine(Path.GetDirectoryName(instance.File.URI.OriginalString), HttpUtility.UrlDecode(instance.SchemaRef.Href));
                var referedInstance = instance;
                // When the referenced schema is missing next to the instance, a copy is saved to
                // the temp folder. The path still passed is the instance file's own path.
                if (!File.Exists(referedFile))
                {
                    referedInstance = Instance.Load(instance.DTS.Config, instance.File.URI.LocalPath, instance.DTS);
                    referedInstance.SaveAs(Path.GetTempPath() + instance.File.FileName);
                }
                // Passes the script, the configured XML path, the log file, the instance path and
                // two fixed flags, each quoted so paths with spaces survive.
                exeProcessStart.Arguments = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\" \"1\" \"1\"", file, instance.DTS.Config.XMLPath, logFileName, importItem.InsFile);
                exeProcessStart.WindowStyle = ProcessWindowStyle.Hidden;
                exeProcessStart.UseShellExecute = false;
                exeProcessStart.RedirectStandardOutput = true;
                exeProcessStart.CreateNoWindow = true;
                Process exeProcess = new Process();
                exeProcess.StartInfo = exeProcessStart;
                exeProcess.OutputDataReceived += new DataReceivedEventHandler(OutputDataReceived);
                exeProcess.Start();
                exeProcess.BeginOutputReadLine();
                // The parameterless WaitForExit also waits for redirected output to finish, so
                // _dicError is complete afterwards.
                exeProcess.WaitForExit();
                // A non-zero exit code counts as a failure only when no rule failure was parsed.
                if (exeProcess.ExitCode != 0 && _dicError.Count == 0)
                {
                    throw new Exception(string.Format("Validator exited with code {0}", exeProcess.ExitCode));
                }
                errList.AddRange(_dicError.Values);
                return errList.Count == 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("校验{0}失败,请联系管理员", importItem.InsFile));
            }
        }
        /// <summary>
        /// 修改原schemaRef地址,放到临时文件夹里的关联文件.
        /// </summary>
        private bool UpdateSchemeRef(string insFileName, string xsdFileName)
        {

            try
            {
                // A path containing ":/" is URL-decoded and turned into an absolute URI; other
                // text is used unchanged. The result is URL-encoded into the first simple
                // schemaRef's href.
                Uri uri = new Uri(xsdFileName);
                string href = string.Empty;
                if (uri.OriginalString.Contains(":/"))
                {
                    Uri escapedUri = new Uri(HttpUtility.UrlDecode(uri.OriginalString));
                    href = escapedUri.AbsoluteUri;
                }
                else
                {
                    href = uri.OriginalString;
                }
                XmlDocument xramlDoc = new XmlDocument();
                // With no resolver the load does not fetch external DTDs or entities.
                xramlDoc.XmlResolver = null;
                xramlDoc.Load(insFileName);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xramlDoc.NameTable);
                nsmgr.AddNamespace("link", "http://www.xbrl.org/2003/linkbase");
                nsmgr.AddNamespace("xlink", "http://www.w3.org/1999/xlink");
                XmlNode schemaRefNode = xramlDoc.DocumentElement.SelectSingleNode(@"descendant::link:schemaRef[@xlink:type='simple']", nsmgr);
                schemaRefNode.Attributes["xlink:href"].Value = HttpUtility.UrlEncode(href);

                xramlDoc.Save(insFileName);

            }
            catch
            {
                // Any failure leaves the method returning false; Validate carries on with the file
                // as it stands.
                return false;
            }
            return true;
        }

        private void OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            // Lines that are empty or do not match the pattern are ignored.
            if (e.Data != null && e.Data != "")
            {
                ValidateResult obj = Parse(e.Data);
                if (null != obj && !obj.Passed)
                {
                    ValidateMsg error;
                    // Results with the same rule id are merged into one message, each adding its
                    // result text.
                    if (!_dicError.TryGetValue(obj.ValidateId, out error))
                    {
                        error = new ValidateMsg(obj.ValidateId, obj.ErrorMsg);
                        _dicError.Add(obj.ValidateId, error);
                    }
                    error.Add(obj.ResultMsg);
                }
            }
        }

        private ValidateResult Parse(string lineInfo)
        {
            if (!string.IsNullOrEmpty(lineInfo) && _regex.IsMatch(lineInfo))
            {
                Match m = _regex.Match(lineInfo);
                return new ValidateResult
                {
                    ValidateId = m.Groups[1].Value.Replace("[", "").Replace("]", "").Trim(),
                    ErrorMsg = m.Groups[2].Value.Trim(),
                    ResultMsg = m.Groups[3].Value.Replace("``", "")
                };
            }
            return null;
        }

    }

}
