/*
 * Checks that each element in the dimensionItem substitution group has a name ending in Axis and
 * is abstract. Read-only files are not skipped here, so elements from every file in the DTS are
 * checked, and the result is false once any message is added.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 轴元素的名称应当以“Axis”结尾，其替换组属性为维度数据项(dimensionItem),抽象属性为true。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_08 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "轴元素的名称应当以“Axis”结尾，其替换组（substitutionGroup）属性为维度数据项(dimensionItem),抽象(abstract)属性为true。"; }
        }

        public string ValidateId
        {
            get { return "3.18.8"; }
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
            bool ret = true;

            foreach (Element elm in _currentDts.ElementList)
            {
                // The group alone marks an axis; a name ending in Axis outside this group is not
                // checked.
                if (elm.SubstitutionGroup=="xbrldt:dimensionItem")
                {
                    // Both conditions share one message: a non-abstract SegmentAxis and an
                    // abstract SegmentDimension are each reported once.
                    if (!(elm.Name.EndsWith("Axis") && elm.Abstract==true))
                    {
                        Msg.Add(string.Format("轴元素“{0}”的属性或名称有误。", elm.Key));
                        ret = false;
                    }
                }
            }
            return ret;
        }
    }
}
