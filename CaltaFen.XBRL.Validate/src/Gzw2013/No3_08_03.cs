/*
 * Reports every unit of the instance that no fact points to through UnitRef, one message per
 * unused unit id, using the cached unit table shared with the other GZW2013 rules.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.Validate.NationalValidation2013;
using CaltaFen.XBRL.Validate.Gzw._2013;

namespace CaltaFen.XBRL.Validate.Gzw2013
{
    [XbrlValidate("GZW2013", ValidateType.vt_Ins)]   
    class No3_08_03 : IValidate
    {
        private Instance _currentInstance;

        public string Define
        {
            get { return "实例文档不能包含未使用的计量单位。"; }
        }

        public string ValidateId
        {
            get { return "3.08.03"; }
        }

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            //目标Unit集合
            Dictionary<string, Unit> unitDic = GzwValidater2013.GetYieldUnitDic(validateCase, _currentInstance.File.FileName);
            List<string> existsUnitList = new List<string>();
            Msg = new ValidateMsg(ValidateId, Define);

            //获取Unit被事实值引用列表
            foreach (Fact fact in _currentInstance.AllFactList)
            {
                // Facts without a unit, such as text facts, have an empty UnitRef and are skipped;
                // the null test also keeps a null key away from ContainsKey, which would throw
                // ArgumentNullException.
                if (!string.IsNullOrEmpty(fact.UnitRef) && unitDic.ContainsKey(fact.UnitRef) && !existsUnitList.Contains(fact.UnitRef))
                {
                    existsUnitList.Add(fact.UnitRef);
                }
            }

            //验证是否存在没有被事实值引用的Unit。
            foreach (string unitId in unitDic.Keys)
            {
                if (!existsUnitList.Contains(unitId))
                {
                    Msg.Add(string.Format("单位“{0}”没有被任何事实值引用。", unitId));
                }
            }

            return Msg.Count == 0;
        }
    }
}
