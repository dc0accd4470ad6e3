/*
 * Builds, for one INI section, a dictionary from each footnote token to the role elements that
 * list it. MapHelper supplies the section's key names and its values, and the two lists are paired
 * by index. Each value is cut down to a comma-separated token list, and every token collects the
 * key names it appears under, joined with '#'.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    class FootnoteDeal
    {
        MapHelper _mapHelper;

        public FootnoteDeal(string iniPath)
        {
            _mapHelper = new MapHelper(iniPath);
        }

        /// <summary>
        /// 获取附注字段字典
        /// </summary>
        /// <param name="entityPeriod"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetFootnoteFieldDic(string entityPeriod)
        {
            Dictionary<string, string> dictObject = new Dictionary<string, string>();

            Dictionary<string, List<string>> dictRoleElements = _mapHelper.GetRoleElements();
            List<string> roleElements = null;
            // A section missing from either dictionary yields an empty result rather than an
            // error.
            if (!dictRoleElements.TryGetValue(entityPeriod, out roleElements))
                return dictObject;

            Dictionary<string, List<string>> dictRoleValues = _mapHelper.GetRoleValues();
            List<string> roleValues = null;
            if (!dictRoleValues.TryGetValue(entityPeriod, out roleValues))
                return dictObject;

            for (int i = 0; i < roleElements.Count; i++)
            {
                string roleElement = roleElements[i];
                string roleValue = roleValues[i];
                roleValue = roleValue.TrimEnd('\0');
                // Each value must contain '='. The token list is the text after the first '=' and
                // before any second one, so "x=A,B,\0" becomes "A,B," and then "A,B", giving the
                // tokens A and B.
                string roleValueTruncate = roleValue.Split('=')[1];
                roleValueTruncate = roleValueTruncate.TrimEnd(',');
                string[] roleValueArray = roleValueTruncate.Split(',');
                for (int j = 0; j < roleValueArray.Length; j++)
                {
                    if (!dictObject.ContainsKey(roleValueArray[j]))
                    {
                        dictObject.Add(roleValueArray[j], roleElement);
                    }
                    else
                    {
                        // A token that is already present gets the new element appended only if
                        // that element is not yet in its '#' list. For example, "E1" plus E2
                        // becomes "E1#E2", while adding E1 again leaves it unchanged.
                        string joined = dictObject[roleValueArray[j]];
                        string[] elements = joined.Split('#');
                        bool isWrite = false;
                        for (int k = 0; k < elements.Length; k++)
                        {
                            if (elements[k] == roleElement)
                                isWrite = true;
                        }
                        if (!isWrite)
                            dictObject[roleValueArray[j]] = dictObject[roleValueArray[j]] + "#" + roleElement;
                    }
                }

            }

            return dictObject;
        }
    }
}
