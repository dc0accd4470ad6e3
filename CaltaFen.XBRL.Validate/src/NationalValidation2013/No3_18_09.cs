/*
 * Checks that each element in the hypercubeItem substitution group has a name ending in Table and
 * is abstract. Elements from read-only files are included, and Validate returns false once any
 * element fails.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 表格元素的名称应当以“Table”结尾，其替换组属性为超立方体数据项（hypercubeItem），抽象（abstract）属性为true
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Tax)]
    public class No3_18_09 : IValidate
    {
        private DTS _currentDts = null;
        public string Define
        {
            get { return "表格元素的名称应当以“Table”结尾，其替换组属性为超立方体数据项（hypercubeItem），抽象（abstract）属性为true"; }
        }

        public string ValidateId
        {
            get { return "3.18.9"; }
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
                // Only the group identifies a table; a name ending in Table under xbrli:item is
                // not examined.
                if (elm.SubstitutionGroup=="xbrldt:hypercubeItem")
                {
                    // EndsWith is case-sensitive, so an abstract element named IncomeTABLE fails;
                    // failing either condition gives the same single message.
                    if (!(elm.Name.EndsWith("Table") && elm.Abstract==true))
                    {
                        Msg.Add(string.Format("表格元素“{0}”的属性或名称有误。", elm.Key));
                        ret = false;
                    }
                }
            }
            return ret;
        }
    }
}
