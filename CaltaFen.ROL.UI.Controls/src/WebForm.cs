/*
 * Declares an abstract form model over any IWebFormProvider type; Command is an empty virtual hook
 * for subclasses to override.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Controls.Actions;

namespace CaltaFen.ROL.UI.Controls
{
    public abstract class WebForm<T> : Model<T>, IWebForm, ICommand where T : IWebFormProvider
    {
        protected WebForm() { }
        protected WebForm(string name, ScopeCode scope) : base(name, scope) { }
        public virtual void Command() { }
    }
}
