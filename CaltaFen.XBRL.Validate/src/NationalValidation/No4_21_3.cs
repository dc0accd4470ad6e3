/*
 * Checks that no calculation arc joins an element to itself, limited to extended link roles
 * declared in writable files. Validate first maps each role type's URI to true when its file is
 * writable and has a loopback URI. It then walks only the calculation links whose role maps to
 * true. An arc whose from and to labels are equal, or whose two locators share a relative URI,
 * adds a message with the arc title and file name and sets the result to false.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.21.3	企业扩展分类标准计算链接库中作为一个计算关系的合计项的父元素不能同时作为该计算关系的子元素。
    /// @date 2015年2月11日 15:22:38
    /// </summary>
    public class No4_21_3 : IValidate
    {
        private DTS _currentDts;

        public ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            var result = true;
            var roleDic = new Dictionary<string, bool>();
            foreach (RoleType roleType in _currentDts.RoleTypeList)
            {
                // Add throws if two role types share a URI, since Dictionary keys must be unique.
                roleDic.Add(roleType.RoleURI, (!roleType.XBRLFile.ReadOnly) && roleType.XBRLFile.URI.IsLoopback);
            }

            foreach (CalculationLink curCalculationLink in _currentDts.CalculationLinkList)
            {
                // Links whose role has no role type in the DTS, or whose role maps to false, are
                // skipped.
                if (roleDic.ContainsKey(curCalculationLink.Role))
                {
                    if (roleDic[curCalculationLink.Role])
                    {
                        foreach (CalculationArc curCalculationArc in curCalculationLink.ArcList)
                        {
                            // Compares the from and to labels, then the elements their locators
                            // point to. The rule is broken when an arc joins an element to itself,
                            // through one locator or two.
                            if (curCalculationArc.From.Equals(curCalculationArc.To) || (curCalculationArc.GetParentLoc() != null && curCalculationArc.GetLoc() != null && curCalculationArc.GetParentLoc().RelativeUri == curCalculationArc.GetLoc().RelativeUri))
                            {
                                Msg.Add("计算关系：" + curCalculationArc.Title + "中出现了相同的父元素和子元素。" + string.Format("{0}{1}", "``", curCalculationArc.XBRLFile.FileName));
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public string Define
        {
            get { return "企业扩展分类标准计算链接库中作为一个计算关系的合计项的父元素不能同时作为该计算关系的子元素。"; }
        }

        public string ValidateId
        {
            get { return "4.21.3"; }
        }
    }
}
