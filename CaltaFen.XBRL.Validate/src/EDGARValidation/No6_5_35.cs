/*
 * Checks that facts of percent, per-share and area item types use a matching unit. Each instance
 * fact is looked up by name in the instance's own DTS, and its element type selects one of three
 * unit checks. Percent needs xbrli:pure, per-share needs an ISO 4217 currency divided by
 * xbrli:shares, and area needs a square or acre measure. Each failing fact adds one message and
 * makes Validate return false. Facts with no element, or with any other type, pass.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Validate.EDGARValidation
{
    public class No6_5_35:Interface.IValidate 
    {
        private Instance _currentInstance;
        public Interface.ValidateMsg Msg
        {
            get;
            set;
        }

        public bool Validate(Interface.ValidateCase validateCase)
        {
            bool result = true;
            Msg = new Interface.ValidateMsg();


            _currentInstance = validateCase.Instance;
            if (_currentInstance != null && _currentInstance.FactList.Count > 0)
            {
                DTS tempDts = _currentInstance.DTS;
                Element ele;
                Unit u;

                foreach (Fact f in _currentInstance.FactList)
                {
                    ele = tempDts.ElementList.GetElementByKey(f.Name);
                    if (ele != null)
                    {
                        // Types are matched by substring, so any prefix works. The first matching
                        // branch wins, so a type containing percentItemType is never tested as
                        // per-share.
                        if (ele.Type.Contains("percentItemType"))
                        {
                            u = f.GetUnit();
                            if (!CheckPercentItemUnit(u))
                            {
                                // The message names the element and, after the double-backtick
                                // separator, the instance file.
                                this.Msg.Add(string.Format("The fact of element '{0}' have an invalid unit.{1}{2}", ele.Key, "``", _currentInstance.File.FileName));
                                result = false;
                            }
                        }
                        else if (ele.Type.Contains("perShareItemType"))
                        {
                            u = f.GetUnit();
                            if (!CheckPerShareItemUnit(u))
                            {
                                this.Msg.Add(string.Format("The fact of element '{0}' have an invalid unit.{1}{2}", ele.Key, "``", _currentInstance.File.FileName));
                                result = false;
                            }
                        }
                        else if (ele.Type.Contains("areaItemType"))
                        {
                            u = f.GetUnit();
                            if (!CheckAreaItemUnit(u))
                            {
                                this.Msg.Add(string.Format("The fact of element '{0}' have an invalid unit.{1}{2}", ele.Key, "``", _currentInstance.File.FileName));
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        private bool CheckAreaItemUnit(Unit unit)
        {
            // Only the first measure is tested, and only by substring, so any measure ending in
            // sqft or containing acre passes. An empty measure list fails.
            if (unit.MeasureList.Count > 0)
            {
                string measure = unit.MeasureList[0].Value;
                if (measure.Contains("sqft") || measure.Contains("sqyd") || measure.Contains("sqmi") || measure.Contains("acre") || measure.Contains("sqm") || measure.Contains("sqkm") || measure.Contains("sqemi"))
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckPerShareItemUnit(Unit unit)
        {
            // A unit without a divide, such as a plain currency, fails. With a divide, the
            // numerator's first measure must contain iso4217 and the denominator's first measure
            // must be exactly xbrli:shares; for example, iso4217:USD over xbrli:shares passes.
            if (unit.Divide != null)
            {
                if (unit.Divide.UnitNumerator.MeasureList.Count > 0 && unit.Divide.UnitDenominator.MeasureList.Count > 0)
                {
                    if (unit.Divide.UnitNumerator.MeasureList[0].Value.Contains("iso4217") && unit.Divide.UnitDenominator.MeasureList[0].Value.Equals(@"xbrli:shares"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private bool CheckPercentItemUnit(Unit unit)
        {
            // The comparison is exact and case-sensitive, so a pure measure under another prefix
            // fails.
            if (unit.MeasureList.Count > 0 && unit.MeasureList[0].Value.Equals(@"xbrli:pure"))
            {
                return true;
            }

            return false;
        }
        public string Define
        {
            get
            {
                return @"If a standard numeric data type registry is in the DTS of an instance, then the value of each 'unitRef' attribute on each fact of a type in that registry must refer to a unit declaration consistent with the data type of that fact, where consistency is defined by that registry.";
            }
        }

        public string ValidateId
        {
            get
            {
                return "EFM 6.5.35";
            }
        }
    }
}
