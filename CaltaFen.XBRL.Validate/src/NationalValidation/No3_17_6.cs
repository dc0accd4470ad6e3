/*
 * Checks every element in the substitution group xbrldt:dimensionItem, including those from
 * read-only files since there is no ReadOnly filter, requiring a name ending in "Axis" and
 * Abstract set to true. Each failing element adds one message to a new Msg, and false is returned
 * if any did.
 */
using System;

using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_6 : IValidate
    {
        private DTS _currentDts;
        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();

            bool ret = true;
            foreach (Element item in this._currentDts.ElementList)
            {
                if (item.SubstitutionGroup == "xbrldt:dimensionItem")
                {
                    // One message covers either fault; a null Abstract counts as not abstract, and
                    // the suffix test is case-sensitive, so "RegionAXIS" fails.
                    if (!item.Name.EndsWith("Axis") || !(item.Abstract ?? false))
                    {
                        Msg.Add(string.Format("轴元素“{0}”的属性或名称有误。", item.Key));

                        ret = false;
                    }
                }
            }
            return ret;
        }

        public string Define
        {
            get { return "轴元素的名称应当以“Axis”结尾，其替换组（substitutionGroup）属性为维度数据项(dimensionItem),抽象(abstract)属性为true。"; }
        }

        public string ValidateId
        {
            get { return "3.17.6"; }
        }
        #endregion
    }
}
