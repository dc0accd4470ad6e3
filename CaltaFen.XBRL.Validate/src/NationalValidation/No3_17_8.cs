/*
 * Treats each element from a non-read-only file whose name ends in "LineItems" as a line-items
 * element and requires its Abstract attribute to be true. A failing element adds one message to a
 * new Msg, and the method returns false if any did.
 */
using System;


using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_8 : IValidate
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
                if (!item.XBRLFile.ReadOnly)
                {   
                    // The name suffix only selects which elements are checked; an element not
                    // ending in "LineItems" is never reported here.
                    if (item.Name.EndsWith("LineItems") && item.Name.EndsWith("LineItems"))
                    {
                        // As in the nillable rule, a null Abstract makes !item.Abstract null and
                        // "?? true" reports it, so false and missing are both flagged.
                        if (!item.Abstract ?? true)
                        {
                            Msg.Add(string.Format("行项目元素“{0}”的“Abstract”属性有误。", item.Key));

                            ret = false;
                        }
                    }
                }
            }
            return ret;
        }

        public string Define
        {
            get { return "行项目元素的名称应当以“LineItems”结尾，其抽象属性为true"; }
        }

        public string ValidateId
        {
            get { return "3.17.8"; }
        }
        #endregion
    }
}
