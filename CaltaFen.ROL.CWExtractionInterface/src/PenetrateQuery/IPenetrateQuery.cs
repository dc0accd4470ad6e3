/*
 * Declares one method that takes context, entity, task, period, area, form and data links and
 * returns a string.
 */
using System.Collections.Generic;
using CaltaFen.Nep;

namespace CaltaFen.ROL.CWExtractionInterface.PenetrateQuery
{
    public interface IPenetrateQuery
    {
        string GetRequestJsonString(IContext rolContext, string entity, int taskId, string period, string dataAreaCode, int formid, List<int> dataLinks, Dictionary<string, string> dictString);
    }
}
