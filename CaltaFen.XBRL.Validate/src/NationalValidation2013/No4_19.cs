/*
 * Checks linkbase file names in an editable extension against a base name taken from the entry
 * point file, then checks where labels sit and whether they exist. Presentation, calculation and
 * definition linkbases must be named base plus _pre.xml, _cal.xml or _def.xml, and the label
 * linkbases must include base_lab_cn.xml and base_lab_en.xml. Each element's labels are then
 * checked against the language of their file's suffix. FindLabel walks presentation, definition
 * and calculation links, sharing one set of checked element keys. All problems go into a fresh
 * Msg, and the result is true only when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using System.IO;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 在构建企业扩展分类标准链接库时，应当遵循链接库文件命名规则：“{企业法定中文名称}-{工商行政管理注册号}-{日期}[_{链接库类型}][_{语言类别}].{文件后缀}”。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No4_19 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "在构建企业扩展分类标准链接库时，应当遵循链接库文件命名规则{企业法定中文名称}-{工商行政管理注册号}-{日期}[_{链接库类型}][_{语言类别}].{文件后缀}。"; }
        }

        public string ValidateId
        {
            get { return "4.19"; }
        }

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            this.Msg = new ValidateMsg();
            // The entry point's local path gives the base name that every expected linkbase name
            // is built from.
            string pointUri =_currentDts.FileManager.PointFile.URI.LocalPath;
            FileInfo pointFileInfo = new FileInfo(pointUri);
            // Only the last occurrence of the extension is cut, found case-insensitively; for
            // example, Entity-123-Base.xsd yields Entity-123-Base.
            string rootFileName= pointFileInfo.Name.Remove(pointFileInfo.Name.LastIndexOf(pointFileInfo.Extension, StringComparison.OrdinalIgnoreCase));
            List<XBRLFile> xmlList = new List<XBRLFile>();
            foreach (XBRLFile xbrlFile in _currentDts.FileManager.AllFiles)
            {
                if (xbrlFile.ReadOnly)//必须为可编辑文件
                    continue;
                // Only files whose extension is .xml, in any case, are checked; other files fall
                // through without a message.
                FileInfo fileInfo = new FileInfo(xbrlFile.URI.LocalPath);
                if (fileInfo.Extension.Equals(".xml", StringComparison.OrdinalIgnoreCase))
                {
                    // The expected name is built for every file, but only the presentation,
                    // calculation and definition cases compare against it; for label files
                    // GetStandardName returns the bare base name, which goes unused.
                    string standardName = GetStandardName(rootFileName,xbrlFile);
                    switch (xbrlFile.Type)
                    {
                        // The comparison uses the actual name on disk and ignores case. The
                        // message has a double backtick and the file name appended, the same form
                        // used for calculation and definition files.
                        case FileType.literal_File://列报链接库                            
                            if (!fileInfo.Name.Equals(standardName, StringComparison.OrdinalIgnoreCase))
                            {
                                Msg.Add(string.Format("列报链接库文件{0}命名不符合链接库文件命名规则。", xbrlFile.FileName) + string.Format("{0}{1}", "``", xbrlFile.FileName));
                            }
                            break;
                        case FileType.calculation_File://计算链接库
                            if (!fileInfo.Name.Equals(standardName, StringComparison.OrdinalIgnoreCase))
                            {
                                Msg.Add(string.Format("计算链接库文件{0}命名不符合链接库文件命名规则。", xbrlFile.FileName) + string.Format("{0}{1}", "``", xbrlFile.FileName));
                            }
                            break;
                        case FileType.defintion_File://定义链接库
                            if (!fileInfo.Name.Equals(standardName, StringComparison.OrdinalIgnoreCase))
                            {
                                Msg.Add(string.Format("定义链接库文件{0}命名不符合链接库文件命名规则。", xbrlFile.FileName) + string.Format("{0}{1}", "``", xbrlFile.FileName));
                            }
                            break;
                        // Label files are only collected here, because their names are checked
                        // together after the loop against one expected name per language.
                        case FileType.label_File://标签链接库
                            xmlList.Add(xbrlFile);
                            break;
                        default:
                            break;
                    }
                }        
            }
            //检查标签链接库
            bool cnLabelLinkFound = false;
            bool enLabelLinkFound = false;
            string cnStandardName = string.Format("{0}_lab_cn.xml", rootFileName);
            string enStandardName = string.Format("{0}_lab_en.xml", rootFileName);
            foreach(XBRLFile xbrlFile in xmlList )
            {
                if (xbrlFile.FileName.Equals(cnStandardName, StringComparison.OrdinalIgnoreCase))
                {
                    cnLabelLinkFound = true;
                }
                else if (xbrlFile.FileName.Equals(enStandardName, StringComparison.OrdinalIgnoreCase))
                {
                    enLabelLinkFound = true;
                }
            }
            if (!cnLabelLinkFound)
            {
                // The message names no file, since the expected one was not found; only a bare
                // double backtick follows the text.
                Msg.Add(string.Format("中文标签链接库文件命名不符合链接库命名规则。") + string.Format("{0}", "``"));
            }
            if (!enLabelLinkFound)
                Msg.Add(string.Format("英文标签链接库文件命名不符合链接库命名规则。") + string.Format("{0}", "``"));

             //元素的标签文件是否遵循了目录规则
            foreach (Element elm in _currentDts.ElementList)
            {
                Dictionary<LabelLink,List<Label>> labelList= _currentDts.LabelLinkList.GetLabelByRelativeUri(elm.RelativeUri);
                foreach(KeyValuePair<LabelLink,List<Label>> item in labelList)
                {
                    if (item.Value.Count >= 0)
                    {
                        foreach (Label label in item.Value)
                        {
                            // Language values are compared exactly and file suffixes
                            // case-sensitively. A zh label in a file ending _en.xml is reported,
                            // while a label marked zh-CN or a file ending _EN.xml is not.
                            if ((label.Lang == "zh" && label.XBRLFile.FileName.EndsWith("_en.xml"))
                                || (label.Lang == "en" && label.XBRLFile.FileName.EndsWith("_cn.xml")))
                            {
                                Msg.Add(string.Format("元素“{0}”的标签“{1}”不应该位于“{2}”中。", elm.Name, label.Text, label.XBRLFile.FileName));
                            }
                        }
                    }
                }
            }
            
            //查找是否缺失标签
            HashSet<string> elmCheckedDic = new HashSet<string>();
            foreach (PresentationLink presentationLink in _currentDts.PresentationLinkList)
            {
                FindLabel(presentationLink,ref elmCheckedDic);
            }
            foreach(DefinitionLink definitionLink in _currentDts.DefinitionLinkList)
            {
                FindLabel(definitionLink, ref elmCheckedDic);
            }
            foreach(CalculationLink calculationLink in _currentDts.CalculationLinkList)
            {
                FindLabel(calculationLink, ref elmCheckedDic);
            }
            return Msg.Count == 0;
        }

        /// <summary>
        /// Checks root locators first and then the locator of every arc in the link. It adds each
        /// element key to elmCheckedDic so that the standard-label count runs once per element
        /// across all calls.
        /// </summary>
        private void FindLabel(IRoleLink roleLink, ref HashSet<string> elmCheckedDic)
        {
            foreach (Loc loc in roleLink.GetRootLoc())
            {
                Element elm = loc.Element;
                if (!elmCheckedDic.Contains(elm.Key))
                {
                    elmCheckedDic.Add(elm.Key);
                    // Labels with the standard label role are counted over all label links and
                    // languages, and a count below two gives a message; an element with only a
                    // Chinese standard label has a count of one and is reported.
                    int labelCount = 0;
                    Dictionary<LabelLink, List<Label>> labelList = _currentDts.LabelLinkList.GetLabelByRelativeUri(elm.RelativeUri);
                    foreach (KeyValuePair<LabelLink, List<Label>> item in labelList)
                    {
                        if (item.Value.Count >= 0)
                        {
                            foreach (Label label in item.Value)
                            {
                                if (label.Role == "http://www.xbrl.org/2003/role/label")
                                {
                                    labelCount++;
                                }
                            }
                        }
                    }
                    if (labelCount < 2)
                    {                        
                        Msg.Add(string.Format("元素“{0}”的缺失标准标签。", elm.Name));
                    }
                }
            }

            foreach (Arc arc in roleLink.GetAllArc())
            {
                int labelCount = 0;
                // Arcs without a locator are skipped; the locator used is whichever one GetLoc
                // returns for the arc.
                Loc loc = arc.GetLoc();
                if (loc == null)
                    continue;
                Element elm = loc.Element;
                // Only presentation arcs carry a preferred label. When one is set, at least one
                // label of that role must exist for the element in any language. The check repeats
                // for every such arc, so two arcs with the same missing role give two messages.
                if (arc is PresentationArc)
                {
                    PresentationArc presentationArc = arc as PresentationArc;
                    if(!string.IsNullOrEmpty(presentationArc.PreferredLabel))
                    {
                        Dictionary<LabelLink, List<Label>> prelabelList = _currentDts.LabelLinkList.GetLabelByRelativeUri(elm.RelativeUri);
                        foreach (KeyValuePair<LabelLink, List<Label>> item in prelabelList)
                        {
                            if (item.Value.Count >= 0)
                            {
                                foreach (Label label in item.Value)
                                {
                                    if (label.Role == presentationArc.PreferredLabel)
                                    {
                                        labelCount++;
                                    }
                                }
                            }
                        }
                        if (labelCount < 1)
                        {
                            Msg.Add(string.Format("元素“{0}”的缺失{1}角色的标签。", elm.Name,presentationArc.PreferredLabel));
                        }
                    }
                }
                // An element already counted, through a root locator or an earlier arc in this
                // link or a previous one, is not counted again.
                if (!elmCheckedDic.Contains(elm.Key))
                {
                    elmCheckedDic.Add(elm.Key);
                    labelCount = 0;
                    Dictionary<LabelLink, List<Label>> labelList = _currentDts.LabelLinkList.GetLabelByRelativeUri(elm.RelativeUri);
                    foreach (KeyValuePair<LabelLink, List<Label>> item in labelList)
                    {
                        if (item.Value.Count >= 0)
                        {
                            foreach (Label label in item.Value)
                            {
                                if (label.Role == "http://www.xbrl.org/2003/role/label")
                                {
                                    labelCount++;
                                }
                            }
                        }
                    }
                    if (labelCount < 2)
                    {
                        Msg.Add(string.Format("元素“{0}”的缺失标准标签。", elm.Name));
                    }
                }
            }
        }
        /// <summary>
        /// Appends the linkbase suffix for the file type to the prefix, so prefix Entity with a
        /// calculation file gives Entity_cal.xml. For label and other types, no suffix is added and
        /// the bare prefix comes back.
        /// </summary>
        private string GetStandardName(string prefix, XBRLFile xbrlFile)
        {
            StringBuilder sBuilder = new StringBuilder();
            sBuilder.Append(prefix);
            switch (xbrlFile.Type)
            {
                case FileType.literal_File://列报链接库
                    sBuilder.Append("_pre.xml");
                    break;
                case FileType.calculation_File://计算链接库
                    sBuilder.Append("_cal.xml");
                    break;
                case FileType.defintion_File://定义链接库
                    sBuilder.Append("_def.xml");
                    break;
            }
            return sBuilder.ToString();
        }
    }
}
