/*
 * For facts whose element type is pure or percent, checks that the unit's first measure is exactly
 * "xbrli:pure". Each mismatch adds a message naming the element, the unit, the measure and its
 * local name, and the check passes only when no message was added.
 */
using System;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    ///需要标记占比数字或文本时，即元素的类型为“pureItemType”或“percentItemType”的元素，measure元素的xsd:QName应当书写形式xbrli:pure。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No4_8_2 : IValidate
    {
        #region IValidate 成员

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {

            Msg = new ValidateMsg();
            Instance instance = validateCase.Instance;
            FactCollection facts = instance.FactList;
            foreach (Fact f in facts)
            {
                Element ele = instance.DTS.ElementList.GetElementByKey(f.Name);
                if (ele != null)
                {
                    // Both type names are compared as exact strings, including their prefixes.
                    bool isPurePercentType = ele.Type == "xbrli:pureItemType"||ele.Type=="num:percentItemType";
                    // A fact with no unitRef gets a null unit, and such a fact is never reported.
                    Unit unit = string.IsNullOrEmpty(f.UnitRef) ? null : f.GetUnit();
                    // Only the first measure is compared; a unit with an empty MeasureList is
                    // skipped. For example, a measure "iso4217:CNY" is reported, with local name
                    // "CNY".
                    if (isPurePercentType && unit!=null && unit.MeasureList.Count >= 1 && unit.MeasureList[0].Value != "xbrli:pure")
                    {
                        string value = unit.MeasureList[0].Value;
                        // The local name is the text after the first colon, or the whole text
                        // when the measure has no prefix.
                        string localName = value.Substring(value.IndexOf(':') + 1);
                        Msg.Add(string.Format("实例文档中，元素[{0}]的类型是pureItemType或pureItemType衍生而来的类型，该元素引用的unit[{1}]中measure[{2}]的localname[{3}]不正确，应为“pure”", ele.Key, unit.Id, value, localName));
                    }
                }
            }
            return Msg.Count == 0;
        }

        public string Define
        {
            get { return "measure元素的类型为xsd:QName。"; }
        }

        public string ValidateId
        {
            get { return "4.8.2"; }
        }

        #endregion
    }
}
