/*
 * Plain settable properties satisfying IGridProvider, plus MSGGridFormLoad, a serializable message
 * that carries a form id and reports its full type name as its message type string.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    public class GridProvider:IGridProvider
    {
        #region IGridProvider 成员

        public string AlertMessage { get; set; }
        public string CommandName { get; set; }
        public object CommandArgs { get; set; }
        public object CommandResult { get; set; }
        public string ClientScript { get; set; }

        public System.Collections.Generic.Dictionary<string, object> FormData { get; set; }

        public string FormStyle { get; set; }

        public ChangeInfo[] incrementFromData { get; set; }

        public string TempFormStyle { get; set; }
        #endregion
    }

    /// <summary>
    /// Grid加载Form
    /// </summary>
    [Serializable]
    public class MSGGridFormLoad
    {
        public static string MsgTypeStr
        {
            // Returns the namespace-qualified type name, which is the same for every instance.
            get { return typeof(MSGGridFormLoad).ToString(); }
        }

        /// <summary>
        /// 窗体ID
        /// </summary>
        public int FormId { get; set; }

        public MSGGridFormLoad(int formId)
        {
            FormId = formId;
        }

        /// <summary>
        /// Parameterless construction gives FormId 0.
        /// </summary>
        public MSGGridFormLoad(): this(0)
        {
        }
    }
}
