/*
 * Reports each element from a non-read-only file whose substitution group is not one of
 * xbrli:item, xbrldt:dimensionItem or xbrldt:hypercubeItem, one message per element in a new Msg,
 * and returns false if any was reported.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;


namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_5 : IValidate
    {

        private DTS _currentDts;

        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();

            bool ret = true;
            foreach (Element item in _currentDts.ElementList)
            {
                if (!item.XBRLFile.ReadOnly)
                {
                    // Exact string comparisons, so a null group, "xbrli:tuple" or the same name
                    // under another prefix is flagged.
                    if (item.SubstitutionGroup != "xbrli:item"
                        && item.SubstitutionGroup != "xbrldt:dimensionItem"
                        && item.SubstitutionGroup != "xbrldt:hypercubeItem")
                    {
                        Msg.Add(string.Format("元素“{0}”的替换组有误。", item.Key));
                        ret = false;
                    }
                }

            }
            return ret;
        }


        public string Define
        {
            get { return "元素的替代组(substitutionGroup)属性只能是维度数据项(dimensionItem)、超立方体数据项(hypercubeItem)或数据项(Item)三者之一"; }
        }

        public string ValidateId
        {
            get { return "3.17.5"; }
        }
        #endregion
    }
}
