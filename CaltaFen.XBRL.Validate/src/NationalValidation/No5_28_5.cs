/*
 * Finds units that no fact refers to. Every unit id is collected in a set, each fact's UnitRef
 * removes its id, and each id left over adds a message. Validate passes only when every unit was
 * referenced.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    class No5_28_5 : IValidate
    {
        private Instance _currentInstance;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            HashSet<string> usedUnitCollect = new HashSet<string>();
            foreach (var unit in _currentInstance.UnitList)
            {
                // Because the set ignores repeats, two units that share an id are reported at most
                // once.
                usedUnitCollect.Add(unit.Id);
            }
            foreach (var fact in _currentInstance.FactList)
            {
                // A UnitRef that matches no collected id, such as that of a fact without a unit,
                // removes nothing.
                if (usedUnitCollect.Contains(fact.UnitRef))
                {
                    usedUnitCollect.Remove(fact.UnitRef);
                }
               
            }
            foreach (var unitref in usedUnitCollect)
            {
                Msg.Add(string.Format("计量单位“{0}”没有被任何事实值引用。",unitref));
            }
            return Msg.Count == 0;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "实例文档不能包含未使用的计量单位。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "5.28.5"; }
        }
        #endregion
    }
}
