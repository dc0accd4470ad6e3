using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>Reads the comma separated id lists that definitions keep in their *Str members.</summary>
    internal static class IdList
    {
        public static int[] Parse(string ids)
        {
            List<int> result = new List<int>();
            if (!string.IsNullOrEmpty(ids))
            {
                foreach (string id in ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (id.Trim().Length > 0)
                        result.Add(int.Parse(id.Trim()));
                }
            }
            return result.ToArray();
        }
    }
}
