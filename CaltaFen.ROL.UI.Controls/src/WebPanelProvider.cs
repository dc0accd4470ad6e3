/*
 * Panel provider with two settable strings, Url and Tag, and no logic.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebPanelProvider : IWebPanelProvider
    {
        #region IWebPanelProvider 成员

        public string Url { get; set; }
        public string Tag { get; set; }

        #endregion
    }
}
