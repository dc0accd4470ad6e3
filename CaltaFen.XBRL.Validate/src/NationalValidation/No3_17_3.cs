/*
 * Reports every element from a non-read-only file whose nillable attribute is not true, adding one
 * message per element to a new Msg and returning false if any was reported.
 */
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    public class No3_17_3 : IValidate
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
                    // !item.Nillable is a nullable bool that is null when Nillable is unset; "??
                    // true" turns that into a report, so both false and missing nillable are
                    // flagged.
                    if (!item.Nillable ?? true)
                    {
                        Msg.Add(string.Format("元素“{0}”的能否为空（nillable）属性不为true。",
                            item.Key));

                        ret = false;
                    }
                }

            }

            // ret becomes false on the first report and matches whether Msg is empty.
            return ret;
        }


        public string Define
        {
            get { return "所有元素能否为空（nillable）属性均为true"; }
        }

        public string ValidateId
        {
            get { return "3.17.3"; }
        }
        #endregion
    }
}
