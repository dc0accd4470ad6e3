/*
 * Declares a data-set model that extends IResultScriptModel and exposes its contents as a sequence
 * of DataItem objects.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Controls.Data
{
    [Model]
    public interface IWebDataSet : IResultScriptModel
    {
        IEnumerable<DataItem> GetObjects();
    }
}
