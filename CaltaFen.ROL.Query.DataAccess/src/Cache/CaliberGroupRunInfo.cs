/*
 * Holds a caliber group together with its child groups and calibers, each kept in a SortedList
 * keyed by its Order string. The filled constructor goes through SetData; the parameterless one
 * starts with empty lists and a null Value.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.Query.Caliber;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query.DataAccess.Cache
{
    public class CaliberGroupRunInfo
    {
        public SortedList<string, CaliberGroup> ChildrenGroups { get; set; }

        public SortedList<string, CaliberDefine> Calibers{ get; set; }

        public CaliberGroup Value { get; set; }

        public CaliberGroupRunInfo()
        {
            ChildrenGroups = new SortedList<string, CaliberGroup>();
            Calibers = new SortedList<string, CaliberDefine>();
        }
        public CaliberGroupRunInfo(CaliberGroup caliberGroup, IList<CaliberGroup> childrenGroups,IList<CaliberDefine> calibers)
        {
            SetData(caliberGroup, childrenGroups, calibers);
        }

        /// <summary>
        /// Replaces both lists rather than adding to them. Keys compare as strings, so "10" sorts
        /// before "2". A duplicate Order makes Dictionary.Add throw ArgumentException, after Value
        /// and possibly ChildrenGroups were already replaced.
        /// </summary>
        public void SetData(CaliberGroup caliberGroup, IList<CaliberGroup> childrenGroups, IList<CaliberDefine> calibers)
        {
           
            Value = caliberGroup;

            
            Dictionary<string, CaliberGroup> groupsDir = new Dictionary<string, CaliberGroup>();
            foreach (CaliberGroup ccc in childrenGroups)
            {
                groupsDir.Add(ccc.Order, ccc);
            }
            ChildrenGroups = new SortedList<string, CaliberGroup>(groupsDir);

            
            Dictionary<string, CaliberDefine> calibersDir = new Dictionary<string, CaliberDefine>();
            foreach (CaliberDefine cd in calibers)
            {
                calibersDir.Add(cd.Order, cd);
            }
            Calibers = new SortedList<string, CaliberDefine>(calibersDir);

        }
    }
}
