/*
 * Page state for the gather detail form, plus an alert property that is pushed to the client.
 */
namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    using CaltaFen.ROL.Query;
    using CaltaFen.ROL.UI.Model.Common;

    public interface IGatherDetailProvider
    {
        string Period { get; set; }

        int EntityViewId { get; set; }

        string CurSelectEntityRowKey { get; set; }

        int[] DataLinks { get; set; }

        string RootEntityRowKey { get; set; }

        /// <summary>
        /// Setting a non-empty value runs this script, which shows it in a jAlert dialog; a null or
        /// empty value shows nothing.
        /// </summary>
        [ModelScriptSetter("if(value && value != null) jAlert(value,'提示',null);")]
        string AlertValue { get; set; }

        bool DisplayChildOnly { get; set; }

        IQueryBlock QueryBlock { get; set; }
    }
}
