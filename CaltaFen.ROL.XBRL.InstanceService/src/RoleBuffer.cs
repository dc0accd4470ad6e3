/*
 * Writes one presentation role's ini file. LoadAndWriteIni puts the role's parent items into
 * PRIMARYROLE as Chinese and English ";"-separated label lists. It then has a PrimaryItemBuffer
 * write each parent item's section. WriteCurIni serves refresh runs and rewrites the grid data of
 * a single primary item for the chosen contexts and units.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CaltaFen.JavaLib.text;
using CaltaFen.ROL.XBRL.Service;
using CaltaFen.XBRL.InstanceViewer;

namespace CaltaFen.ROL.XBRL.InstanceService
{
    class RoleBuffer
    {
        private readonly IniFiles _roleIni;
        private readonly Regex _regexSectionFilter = new Regex(@"\[.*");
        public GridInfoBuffer GridBuffer;
        private readonly InsDataTable _insDataTable;

        public RoleBuffer(IniFiles roleIni, InsDataTable insDataTable)
        {
            _roleIni = roleIni;
            _insDataTable = insDataTable;
        }

        public void LoadAndWriteIni(LinkRefItem linkRefItem)
        {
            // Keyed by item ID; a repeated ID in ParentList makes Add throw.
            var parentDic = new Dictionary<string, TreeItem>();
            #region 创建项目字典
            
            foreach (var parentItem in linkRefItem.ParentList)
            {
                parentDic.Add(parentItem.ID, parentItem);
            }
            #endregion
            #region 创建项目字符串

            string curCnIni = null;
            string curEnIni = null;
            int iIndex = 0;
            foreach (var parentItem in parentDic.Values)
            {
                // Puts a separator before every label but the first, so two parents give "A;B".
                if (iIndex++ > 0)
                {
                    curCnIni += ";";
                    curEnIni += ";";
                }
                // The same Element.Text is read once under each DefaultLang setting to get both
                // labels. DefaultLang is left as "en" afterwards.
                LabelSetting.DefaultLang = "zh";   
                // The regex removes everything from the first "[" to the end of the line, so
                // "Revenue [Line Items]" becomes "Revenue ".
                curCnIni += _regexSectionFilter.Replace(parentItem.Element.Text, "");
                LabelSetting.DefaultLang = "en";
                curEnIni += _regexSectionFilter.Replace(parentItem.Element.Text, "");
            }
            _roleIni.WriteString("PRIMARYROLE","CN",curCnIni);
            _roleIni.WriteString("PRIMARYROLE", "EN", curEnIni);
            #endregion

            #region 写入主要项目信息
            foreach (var parentItem in parentDic.Values)
            {
                var primaryItemBuffer = new PrimaryItemBuffer(_roleIni, _insDataTable);
                primaryItemBuffer.Load(_roleIni, linkRefItem, parentItem, parentDic);
            }
            #endregion
        }

        internal void WriteCurIni(string primaryItemStr, string[] contexts, string[] units)
        {
            var curPrimaryItemBuffer = new PrimaryItemBuffer(_roleIni, _insDataTable);
            // When Load returns false, the ini is left unchanged.
            if(!curPrimaryItemBuffer.Load(_roleIni, primaryItemStr)) return;
            curPrimaryItemBuffer.WriteCurGridInfo(primaryItemStr, _roleIni, contexts, units);
        }
    }
}
