/*
 * Finds units that no fact references. It starts with the ID of every unit and removes each ID
 * that a fact's UnitRef names, then reports whatever IDs remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Validate.Interface;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.Validate.NationalValidation2013
{
    /// <summary>
    /// 实例文档不得包含未与任何事实值建立关联的单位（会计月报应当去掉，需备案）。
    /// </summary>
    [XbrlValidate("CAS", ValidateType.vt_Ins)]
    class No5_29_5 : IValidate
    {
        #region IValidate 成员

        public string Define
        {
            get { return "实例文档不能包含未使用的计量单位。"; }
        }

        public string ValidateId
        {
            get { return "5.29.5"; }
        }

        public ValidateMsg Msg { get; set; }
        Instance _currentInstance;
        public bool Validate(ValidateCase validateCase)
        {
            _currentInstance = validateCase.Instance;
            Msg = new ValidateMsg();
            // Units with duplicate IDs collapse to one entry, so a single reference clears them
            // all.
            HashSet<string> hs = new HashSet<string>();
            foreach(Unit u in _currentInstance.UnitList)
            {
                hs.Add(u.Id);
            }
            // Facts without a unit are harmless here: the lookup simply fails and nothing is
            // removed.
            foreach(Fact f in _currentInstance.FactList)
            {
                if (hs.Contains(f.UnitRef))
                    hs.Remove(f.UnitRef);
            }
            // If no unit is referenced, every unit ID is reported; if the instance has no units,
            // the check passes.
            foreach(string uId in hs)
            {
                Msg.Add(string.Format("计量单位“{0}”没有被任何事实值引用。"
                        , uId));
            }
            return Msg.Count==0;
        }

        #endregion
    }
}
