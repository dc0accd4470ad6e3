/*
 * Checks every element in the substitution group xbrldt:hypercubeItem, including those from
 * read-only files, requiring a name ending in "Table" and Abstract set to true. Each failing
 * element adds one message to a new Msg, and false is returned if any did.
 */
using System;

using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_7 : IValidate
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
                if (item.SubstitutionGroup == "xbrldt:hypercubeItem")
                {
                    // Either a wrong suffix or a false or null Abstract yields the same single
                    // message; "SegmentTables" fails because it ends in "Tables".
                    if (!item.Name.EndsWith("Table") || !(item.Abstract ?? false))
                    {
                        Msg.Add(string.Format("表格元素“{0}”的属性或名称有误。", item.Key));

                        ret = false;
                    }
                }
            }
            return ret;
        }

        public string Define
        {
            get { return "表格元素的名称应当以“Table”结尾，其替换组属性为超立方体数据项（hypercubeItem），抽象（abstract）属性为true"; }
        }

        public string ValidateId
        {
            get { return "3.17.7"; }
        }
        #endregion
    }
}
