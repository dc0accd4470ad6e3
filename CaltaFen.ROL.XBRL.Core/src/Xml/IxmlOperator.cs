/*
 * Declares XML operations: saving RefContent to a path, fetching RefField data by task or form id,
 * checking form dimensions, and returning file names.
 */
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.Core.Xml
{
    public interface IxmlOperator
    {
        void SaveXml(string xmlPath, RefContent refContents);
        RefField GetDWZDM(string taskId);
        List<RefField> GetRefFieldsByRoForm(string formId);
        bool HasDimension(string formId);
        string GetEnterPointFileName();
        string GetInstanceFile();
    }
}
