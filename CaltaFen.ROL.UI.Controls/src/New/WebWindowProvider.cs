/*
 * Defines a provider with a single settable EvalScript string.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls.New
{
    public class WebWindowProvider : IWebWindowProvider
    {
        public string EvalScript { get;set; }
    }
}
