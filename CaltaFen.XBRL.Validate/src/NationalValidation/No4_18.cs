/*
 * Checks that the editable linkbase files in the DTS follow a naming rule built from the entry
 * file's base name, and that elements carry the expected labels. Validate uses the entry file name
 * without its extension as a prefix. It compares each editable presentation, calculation and
 * definition .xml file to that prefix plus the suffix from GetStandardName, and looks for the two
 * prefix-based label file names. It then flags labels whose language disagrees with a _cn/_en file
 * suffix. Finally it passes every presentation, definition and calculation link to FindLabel,
 * which shares one set of checked element keys so each element's standard-label count is reported
 * at most once. All findings go into Msg, and the check passes only when Msg is empty.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;
using System;
using System.Collections.Generic;
using System.IO;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 文件名与标准分类标准不一致。
    /// </summary>
    public class No4_18 : IValidate
    {
        /// <summary>
        /// Set at the start of Validate and read by FindLabel, so FindLabel only works after
        /// Validate has assigned it.
        /// </summary>
        private DTS _currentDts;

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            // A fresh Msg on each call keeps messages from an earlier run out of the result.
            Msg = new ValidateMsg();

            //主文件去扩展名、不带路径的名字
            string uri = _currentDts.FileManager.PointFile.URI.LocalPath;
            FileInfo fileInfo = new FileInfo(uri);
            // Cuts at the last case-insensitive match of the extension, e.g. "abc.xml" becomes the
            // prefix "abc".
            string fileName = fileInfo.Name.Remove(fileInfo.Name.LastIndexOf(fileInfo.Extension, StringComparison.OrdinalIgnoreCase));

            var xbrlFileList = new List<XBRLFile>();
            foreach (var item in _currentDts.FileManager.AllFiles)
            {
                //排除分类标准的内容。
                if (item.ReadOnly)
                    continue;

                // Only .xml files are compared, so schema files and other extensions are never
                // checked here.
                var iFileInfo = new FileInfo(item.URI.LocalPath);
                if (!iFileInfo.Extension.Equals(".xml", StringComparison.OrdinalIgnoreCase))
                    continue;

                //依次确定文件名与规范文件名是否一致
                string standardName = GetStandardName(fileName, item);
                switch (item.Type)
                {
                    case FileType.Presentation:
                        // The whole name including extension is compared ignoring case, e.g.
                        // prefix "abc" expects "abc_pre.xml".
                        if (!iFileInfo.Name.Equals(standardName, StringComparison.OrdinalIgnoreCase))
                        {
                            // Each message is the text, then "``", then the file name; the
                            // label-file messages below leave the name empty after "``".
                            Msg.Add(string.Format("列报链接库文件{0}命名不符合链接库文件命名规则。", item.FileName)
                                  + string.Format("{0}{1}", "``", item.FileName));
                        }
                        break;
                    case FileType.Calculation:
                        if (!iFileInfo.Name.Equals(standardName, StringComparison.OrdinalIgnoreCase))
                        {
                            Msg.Add(string.Format("计算链接库文件{0}命名不符合链接库文件命名规则。", item.FileName)
                                  + string.Format("{0}{1}", "``", item.FileName));
                        }
                        break;
                    case FileType.Definition:
                        if (!iFileInfo.Name.Equals(standardName, StringComparison.OrdinalIgnoreCase))
                        {
                            Msg.Add(string.Format("定义链接库文件{0}命名不符合链接库文件命名规则。", item.FileName)
                                  + string.Format("{0}{1}", "``", item.FileName));
                        }
                        break;
                    case FileType.Label:
                        // Label files are not matched through GetStandardName; they are collected
                        // and checked against the two exact names below.
                        xbrlFileList.Add(item);
                        break;
                    default:
                        break;
                }
            }

            //两个标签link文件的状态
            bool cnLinkbaseState = false;
            bool enLinkbaseState = false;
            // With prefix "abc" these are "abc_lab_cn.xml" and "abc_lab_en.xml", compared ignoring
            // case.
            string expectCnName = string.Format("{0}_lab_cn.xml", fileName);
            string expectEnName = string.Format("{0}_lab_en.xml", fileName);
            foreach (var item in xbrlFileList)
            {
                // Label files with any other name set neither flag and produce no message of their
                // own.
                if (item.FileName.Equals(expectCnName, StringComparison.OrdinalIgnoreCase))
                    cnLinkbaseState = true;
                else if (item.FileName.Equals(expectEnName, StringComparison.OrdinalIgnoreCase))
                    enLinkbaseState = true;
            }

            //两个标签link文件是否存在
            if (!cnLinkbaseState)
                Msg.Add(string.Format("中文标签链接库文件命名不符合链接库命名规则。") + string.Format("{0}", "``"));
            // Each missing expected name produces its own message, so having neither file gives
            // two messages.
            if (!enLinkbaseState)
                Msg.Add(string.Format("英文标签链接库文件命名不符合链接库命名规则。") + string.Format("{0}", "``"));

            //标签语言与所在文件不一致
            foreach (Element element in _currentDts.ElementList)
            {
                // Elements from read-only taxonomy files are skipped, so only the extension's own
                // elements are checked.
                if (element.XBRLFile.ReadOnly)
                    continue;

                // The element's labels, grouped by the label link that holds them.
                Dictionary<LabelLink, List<Label>> labelDic = _currentDts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);
                foreach (var p in labelDic)
                {
                    if (p.Value.Count >= 0)
                    {
                        foreach (var v in p.Value)
                        {
                            // && binds before ||, so this means a "zh" label in a file ending
                            // "_en.xml" or an "en" label in one ending "_cn.xml"; both the
                            // language and the suffix are matched case-sensitively and exactly.
                            if (v.Lang == "zh" && v.XBRLFile.FileName.EndsWith("_en.xml") || v.Lang == "en" && v.XBRLFile.FileName.EndsWith("_cn.xml"))
                            {
                                Msg.Add(string.Format("元素“{0}”的标签“{1}”不应该位于“{2}”中。", element.Name, v.Text, v.XBRLFile.FileName)
                                      + string.Format("{0}{1}", "``", element.XBRLFile.FileName));
                            }
                        }
                    }
                }
            }

            //缺少必备的标签
            HashSet<string> elmCheckedDic = new HashSet<string>();
            // One set serves all three link kinds, so an element that appears in several links
            // gets its standard-label check only once.
            foreach (PresentationLink roleLink in _currentDts.PresentationLinkList)
            {
                FindLabel(roleLink, ref elmCheckedDic);
            }
            foreach (DefinitionLink roleLink in _currentDts.DefinitionLinkList)
            {
                FindLabel(roleLink, ref elmCheckedDic);
            }
            foreach (CalculationLink roleLink in _currentDts.CalculationLinkList)
            {
                FindLabel(roleLink, ref elmCheckedDic);
            }

            return Msg.Count == 0;
        }

        /// <summary>
        /// 查找链接中元素缺失的标签
        /// </summary>
        /// <param name="roleLink"></param>
        /// <param name="elmCheckedDic"></param>
        private void FindLabel(IRoleLink roleLink, ref HashSet<string> elmCheckedDic)
        {
            // Root locators are handled first, then the targets of arcs.
            foreach (var rootLoc in roleLink.GetRootLoc())
            {
                var rootElement = rootLoc.Element;
                // Elements are identified by Key; a key already in the set is not counted again.
                if (elmCheckedDic.Contains(rootElement.Key))
                    continue;
                else
                    elmCheckedDic.Add(rootElement.Key);

                // Standard-role labels are counted across every label link and every language.
                var labelDic = _currentDts.LabelLinkList.GetLabelByRelativeUri(rootElement.RelativeUri);
                int times = 0;
                foreach (var p in labelDic)
                {
                    if (p.Value.Count >= 0)
                    {
                        foreach (var v in p.Value)
                        {
                            if (v.Role == "http://www.xbrl.org/2003/role/label")
                            {
                                ++times;
                            }
                        }
                    }
                }

                // Fewer than two gives a message, e.g. an element with only a Chinese standard
                // label counts 1 and is reported.
                if (times < 2)
                {
                    Msg.Add(string.Format("元素“{0}”的缺失标准标签。", rootElement.Name));
                }
            }

            foreach (var one in roleLink.GetAllArc())
            {
                int times = 0;
                var toLoc = one.GetLoc();
                // Arcs whose target locator cannot be resolved are skipped.
                if (toLoc == null)
                    continue;
                var element = toLoc.Element;

                // The preferred-label check runs only for presentation arcs and comes before the
                // checked-set test, so it runs on every such arc even when the element was already
                // seen.
                if (one is PresentationArc)
                {
                    var presentationArc = one as PresentationArc;
                    //有preferredLabel
                    if (!String.IsNullOrEmpty(presentationArc.PreferredLabel))
                    {
                        var labelDic = _currentDts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);
                        foreach (var p in labelDic)
                        {
                            if (p.Value.Count >= 0)
                            {
                                foreach (var v in p.Value)
                                {
                                    if (v.Role == presentationArc.PreferredLabel)
                                    {
                                        ++times;
                                    }
                                }
                            }
                        }
                        // A single label with the preferred role, in any language, is enough.
                        if (times < 1)
                        {
                            Msg.Add(string.Format("元素“{0}”的缺失{1}角色的标签。", element.Name, presentationArc.PreferredLabel));
                        }
                    }
                }
                // The standard-label count below runs once per element key across all links.
                if (elmCheckedDic.Contains(element.Key))
                    continue;
                else
                    elmCheckedDic.Add(element.Key);

                // Reset because the preferred-label count may have used times.
                times = 0;
                var dic = _currentDts.LabelLinkList.GetLabelByRelativeUri(element.RelativeUri);
                foreach (var p in dic)
                {
                    if (p.Value.Count >= 0)
                    {
                        foreach (var v in p.Value)
                        {
                            if (v.Role == "http://www.xbrl.org/2003/role/label")
                            {
                                ++times;
                            }
                        }
                    }
                }

                // Uses the same two-label threshold as for root elements.
                if (times < 2)
                {
                    Msg.Add(string.Format("元素“{0}”的缺失标准标签。", element.Name));
                }
            }
        }

        /// <summary>
        /// 获取指定类型的分类标准规定的文件名称
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="xbrlFile"></param>
        /// <returns></returns>
        private string GetStandardName(string prefix, XBRLFile xbrlFile)
        {
            //_cn和_en在foreach中已判断过。
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(prefix);
            // Other file types get no suffix and the result is just the prefix.
            switch (xbrlFile.Type)
            {
                case FileType.Presentation:
                    sb.Append("_pre.xml");
                    break;
                case FileType.Calculation:
                    sb.Append("_cal.xml");
                    break;
                case FileType.Definition:
                    sb.Append("_def.xml");
                    break;
            }

            return sb.ToString();
        }

        public string Define
        {
            // Describes the rule: company legal Chinese name, registration number and date joined
            // by hyphens, then optional linkbase type and language parts, then the file extension.
            get { return "在构建企业扩展分类标准链接库时，应当遵循链接库文件命名规则{企业法定中文名称}-{工商行政管理注册号}-{日期}[_{链接库类型}][_{语言类别}].{文件后缀}。"; }
        }

        public string ValidateId
        {
            // Identifier reported for this rule.
            get { return "4.18"; }
        }
    }
}
