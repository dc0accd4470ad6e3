/*
 * Declares an abstract panel model over IWebPanelProvider whose constructors only forward name and
 * scope to Model.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// 面板
    /// </summary>
    public abstract class WebPanel : Model<IWebPanelProvider>, IWebPanel {
        protected WebPanel() { }
        protected WebPanel(string name, ScopeCode scope) : base(name, scope) { }
    }
}
