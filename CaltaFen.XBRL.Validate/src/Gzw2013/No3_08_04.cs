/*
 * Looks up each fact's element and, when its data type is decimal or double, requires the value to
 * parse as a double and to contain no percent sign. The first fact that fails adds one message and
 * ends the scan, so at most one message is produced.
 */
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.TaxonomyService;
using Fact = CaltaFen.XBRL.InstanceService.Fact;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    /// <summary>
    /// 百分比数字的标记不得包含百分号，而应当以小数的形式来表示。例如，20%应表示为0.2。
    /// </summary>
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]    
    class No3_08_04 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "百分比数字的标记不得包含百分号，而应当以小数的形式来表示。例如，20%应表示为0.2。"; }
        }

        public string ValidateId
        {
            get { return "3.08.04"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg(ValidateId, Define);
            //Key索引的数据项字典
            var elmKeyDic = NationalValidationCommon.LoadELmKeyDic(_currentInstance.DTS);

            foreach (Fact fact in _currentInstance.AllFactList)
            {
                Element element;
                // Fact names such as "prefix:name" are the keys of the element dictionary.
                if (elmKeyDic.TryGetValue(fact.Name, out element))
                {
                    ElmDataType dataType = TypeTranslateDic.GetDataType(element.Type);
                    // Only these two data types are tested; facts of any other type, and facts
                    // whose name has no element, pass.
                    if (dataType == ElmDataType.@decimal || dataType == ElmDataType.@double)
                    {
                        //使用“%”或者不能转换为Double的数值描述时报错
                        double tempDouble;
                        // "20%" fails on the percent sign and "0.2" passes; a value such as "abc"
                        // also fails the parse and is reported with the same percent message.
                        if (fact.Value.Contains("%") || !double.TryParse(fact.Value, out tempDouble))
                        {
                            Msg.Add(string.Format("事实值“{0}”中使用了百分比数字，应当以小数的形式表示。", fact.Name));
                            break;
                        }
                    }
                }
            }

            return Msg.Count == 0;
        }
    }
}
