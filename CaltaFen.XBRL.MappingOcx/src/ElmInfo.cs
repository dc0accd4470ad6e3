/*
 * Parses a semicolon-separated element descriptor into period type, decimal length, blob flag and
 * type name. A null or empty string instead sets the first three to defaults, with DecimalLen -1.
 */
using System;

namespace CaltaFen.XBRL.MappingOcx
{
    public class ElmInfo
    {
        public void Parse(string elmStr)
        {
            if (!string.IsNullOrEmpty(elmStr))
            {
                string[] arrStr = elmStr.Split(';');
                PeriodType = int.Parse(arrStr[0]);
                DecimalLen = int.Parse(arrStr[1]);
                // The third and fourth fields are optional: "1;2" gives IsBlob false and Type
                // null, while "1;2;1;x" gives IsBlob true and Type "x".
                IsBlob = (arrStr.Length < 3 || string.IsNullOrEmpty(arrStr[2])) ? false : (int.Parse(arrStr[2]) == 1);
                Type = (arrStr.Length > 3) ? arrStr[3] : null;
            }
            else
            {
                PeriodType = 0;
                DecimalLen = -1;
                IsBlob = false;
            }

        }

        public int PeriodType { get; set; }

        public int DecimalLen { get; set; }

        public bool IsBlob { get; set; }

        public string Type { get; set; }
    }
}
