/*
 * Records the key and arguments of each AfterExecute notification, in arrival order, in one static
 * list shared across all callers. Other actions, including AfterExecuteNotUndo, are ignored.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class TaxonomyHistory
    {
        /// <summary>
        /// Each args array is stored by reference, and the list only grows.
        /// </summary>
        private static List<KeyValuePair<string, object[]>> recordList = new List<KeyValuePair<string, object[]>>();
        public static void Receive(ActionEnum action, string key, params object[] args)
        {
            if (action == ActionEnum.AfterExecute)
            {
                recordList.Add(new KeyValuePair<string, object[]>(key, args));
            }
        }
    }
}
