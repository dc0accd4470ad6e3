/*
 * Reports calculation arcs whose parent and child are the same element. Only calculation links
 * whose role is declared by a role type in an editable file with a loopback URI are checked.
 * Validate first maps each role URI to that condition, then scans the arcs of the matching links.
 * Links whose role is not in the map are skipped.
 */
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Common;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 企业扩展分类标准计算链接库中作为一个计算关系的合计项的父元素不能同时作为该计算关系的子元素。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)] 
    public class No4_22_3 : IValidate
    {
        private DTS _currentDts;
        public string Define
        {
            get { return "企业扩展分类标准计算链接库中作为一个计算关系的合计项的父元素不能同时作为该计算关系的子元素。"; }
        }
        public string ValidateId
        {
            get { return "4.22.3"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            bool res = true;
            Dictionary<string, Boolean> p = new Dictionary<string, Boolean>();

            foreach (RoleType item in _currentDts.RoleTypeList)
            {
                // Dictionary.Add throws ArgumentException when two role types share the same
                // RoleURI.
                p.Add(item.RoleURI, (!item.XBRLFile.ReadOnly) && item.XBRLFile.URI.IsLoopback);
            }

            foreach (CalculationLink role in _currentDts.CalculationLinkList)
            {
                Boolean isloopback;
                // A role with no role type, or whose role type is read-only or not loopback, is
                // not checked.
                if (p.TryGetValue(role.Role, out isloopback))
                {
                    if (isloopback)
                    {
                        foreach (Arc arc in role.ArcList)
                        {
                            // Only direct self-arcs are detected, by comparing locator labels and
                            // the elements the locators point to, not longer cycles.
                            if (arc.From.Equals(arc.To) || (arc.GetParentLoc() != null && arc.GetLoc() != null && arc.GetParentLoc().RelativeUri == arc.GetLoc().RelativeUri))
                            {
                                // The message appends "``" and the arc's file name after the arc
                                // title.
                                Msg.Add("计算关系：" + arc.Title + "中出现了相同的父元素和子元素。" + String.Format("{0}{1}", "``", arc.XBRLFile.FileName));
                                res = false;
                            }
                        }
                    }
                }
            }
            return res;
        }
    }
}
