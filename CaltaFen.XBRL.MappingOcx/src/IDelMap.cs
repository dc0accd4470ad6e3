using System;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// What the mapping editor asks of its host (001's DelMapWrapper passes these on to the
    /// report program).
    /// </summary>
    public interface IDelMap
    {
        /// <summary>
        /// One entry per form: code`title`subtitle`type.
        /// </summary>
        string[] DelGetFormList();

        /// <summary>
        /// The form's layout, a base64 grid for the grid's SetWebGrid; empty when it has none.
        /// </summary>
        string DelGetFormData(string formCode);

        /// <summary>
        /// The indicator code of the cell, or empty when the cell carries none.
        /// </summary>
        string DelGetZBText(string formCode, int col, int row);
    }
}
