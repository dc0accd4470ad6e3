/*
 * Drives both command modes. Init needs InfoWriter set first. It loads the taxonomy through the
 * instance file, with its schemaRef pointed at the given taxonomy, then reads the instance facts.
 * It writes Sys_InstanceInfo.ini plus one ini per presentation role, and serializes the fact table
 * to insData.dat in the work directory. Refresh rebuilds the fact table from that buffer file and
 * Sys_InstanceInfo.ini, then rewrites one primary item in one role's ini. So Init must have run on
 * the same work directory first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CaltaFen.JavaLib.text;
using CaltaFen.ROL.XBRL.Service;
using CaltaFen.ROL.XBRL.Instance;
using CaltaFen.XBRL.InstanceViewer;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class Service : IDisposable
    {
        private string _instanceFileName;
        private string _taxonomyFileName;
        private string _workDir;
        private InsDataTable _insDataTable;
        /// <summary>
        /// Written by Init and read back by Refresh under the same name.
        /// </summary>
        private string _dataBufferFileName = "insData.dat";

        /// <summary>
        /// ParseXBRL logs through this without a null check, so it must be set before Init.
        /// </summary>
        public IServeiceInfoWriter InfoWriter { get; set; }

        public void Init(string instanceFileName, string taxonomyFileName, string workDir)
        {
            _instanceFileName = instanceFileName;
            _taxonomyFileName = taxonomyFileName;
            _workDir = workDir;
            var instanceDoc = new XmlDocument();
            instanceDoc.Load(instanceFileName);
            // Only the first schemaRef is redirected, and the instance file is overwritten in
            // place while its schema is parsed; the file's own bytes are put back afterwards.
            var nodeList = instanceDoc.DocumentElement.GetElementsByTagName("link:schemaRef");
            if(nodeList.Count > 0)
                nodeList[0].Attributes["xlink:href"].Value = "file:///" + taxonomyFileName.Replace("\\", "/");
            // Read before Save, so these are the file's original bytes.
            var instanceBytes = File.ReadAllBytes(instanceFileName);
            instanceDoc.Save(instanceFileName);

            try
            {
                ParseXBRL(_instanceFileName);
            }
            finally
            {
                File.WriteAllBytes(instanceFileName, instanceBytes);
            }
            // Runs after the finally block has restored the file, so facts come from the
            // unmodified instance.
            ParseInstance(_instanceFileName);
            // Needs both DTS.Current from ParseXBRL and _insDataTable from ParseInstance, so it
            // must follow both.
            WriteIniFile();
            // Create truncates an existing file, so no bytes of an older, longer buffer remain at
            // the end.
            using (var fileStream = new FileStream(Path.Combine(_workDir, _dataBufferFileName), FileMode.Create, FileAccess.Write))
            {
                _insDataTable.Serialize(fileStream);
            }
        }

        private string DeleGetFilePath(string url, bool flag)
        {
            if(flag)
            {
                return url;
            }
            return _taxonomyFileName;
        }
        /// <summary>
        /// Role sections are named ROLE-0, ROLE-1 and so on in presentation-list order. The same
        /// names become the per-role ini files, for example ROLE-0.ini, which Refresh opens by role
        /// key.
        /// </summary>
        private void WriteIniFile()
        {
            var iniMain = new IniFiles(XmlUtil.GetFullIniFileName(_workDir, "Sys_InstanceInfo"));
            iniMain.WriteString("INFO", "TAXONOMY", _instanceFileName);
            iniMain.WriteString("INFO", "ROLECOUNT", DTS.Current.PresentationList.Count.ToString());
            iniMain.WriteString("INFO", "LAN", "CN-中文;EN-English");
            iniMain.WriteString("FOOTNOTE", "DATASTR", _insDataTable.FootBuffer.Serialize());
            var iRow = 0;
            var linkRefDic = new Dictionary<string, LinkRefItem>();
            foreach (var linkRefItem in DTS.Current.PresentationList)
            {
                var linkRefItemIni = "ROLE-" + iRow++;
                linkRefDic.Add(linkRefItemIni, linkRefItem);

                iniMain.WriteString(linkRefItemIni, "ROLETITLE_EN", linkRefItem.RoleType.EnText);
                iniMain.WriteString(linkRefItemIni, "ROLETITLE_CN", linkRefItem.RoleText);
                iniMain.WriteString(linkRefItemIni, "ROLENAME", linkRefItem.Role);
                
                iniMain.UpdateFile();
            }
            // Role files are written only after the main ini holds every role section.
            foreach (var iniRoleFilekeyPair in linkRefDic)
            {
                WriteRoleInfiFile(iniRoleFilekeyPair.Key, iniRoleFilekeyPair.Value);
            }
        }

        private void WriteRoleInfiFile(string fileName, LinkRefItem linkRefItem)
        {
            var iniRole = new IniFiles(XmlUtil.GetFullIniFileName(_workDir, fileName));
            try
            {
                var roleBuffer = new RoleBuffer(iniRole, _insDataTable);
                roleBuffer.LoadAndWriteIni(linkRefItem);
            }
            finally
            {
                // The finally block writes the role ini to disk even when LoadAndWriteIni throws
                // part-way.
                iniRole.UpdateFile();
            }
        }

        private void ParseInstance(string instanceFileName)
        {
            _insDataTable = new InsDataTable();
            _insDataTable.LoadInstance(new FileStream(instanceFileName, FileMode.Open, FileAccess.Read));
        }

        private void ParseXBRL(string instanceFileName)
        {
            InfoWriter.Log(logType.lt_Info, "解析分类标准", "开始解析分类标准");
            // The DTS reference before loading lets the catch tell whether the taxonomy part of
            // the load succeeded.
            var oldDts = CaltaFen.ROL.XBRL.Instance.Instance.DTS;
            try
            {
                CaltaFen.ROL.XBRL.Instance.Instance.Load(instanceFileName);
                InfoWriter.Log(logType.lt_Info, "解析分类标准", "解析分类标准完成");
            }
            catch(Exception ex)
            {
                InfoWriter.Log(logType.lt_Error, "解析分类标准", @"解析分类标准失败：" + ex.Message);
                // Init needs only the taxonomy, so a failure after it loaded (in the instance's own
                // contexts, units, facts or footnotes, which InsDataTable reads) does not stop it.
                if (CaltaFen.ROL.XBRL.Instance.Instance.DTS == oldDts)
                    throw;
            }

        }

        public void Dispose()
        {
            if (_insDataTable != null) _insDataTable.Dispose();
        }

        public void Refresh(string roleKey,           string workDir,
                            string primaryItemStr, string[] contextList, string[] unitList)
        {
            // A null or empty unit list becomes one empty-string unit.
            if (unitList == null || unitList.Length == 0)
                unitList = new string[] { "" };
            _workDir = workDir;
            var iniInstanceInfo = new IniFiles(XmlUtil.GetFullIniFileName(workDir, "Sys_InstanceInfo"));
            _insDataTable = new InsDataTable();
            // Reads the fact buffer written by Init together with the main ini, which holds the
            // serialized footnote data.
            _insDataTable.LoadInstance(XmlUtil.GetFullFileName(_workDir, _dataBufferFileName), iniInstanceInfo);
            var iniRole = new IniFiles(XmlUtil.GetFullIniFileName(workDir, roleKey));
            var roleBuffer = new RoleBuffer(iniRole, _insDataTable);
            roleBuffer.WriteCurIni(primaryItemStr, contextList, unitList);
        }

    }
}
