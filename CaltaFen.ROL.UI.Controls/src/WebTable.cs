/*
 * Provides the base table model: WebTableBase<T> binds any IWebTableProvider and implements
 * Command as an overridable no-op, and WebTable fixes the provider type to IWebTableProvider.
 */
using System.Web;
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public abstract class WebTableBase<T> : Model<T>, IWebTable, ICommand 
        where T : IWebTableProvider
    {
        protected WebTableBase()
        {

        }

        protected WebTableBase(string name, ScopeCode scope)
            : base(name, scope)
        {
        }

        /// <summary>
        /// Does nothing unless a subclass overrides it, where CommandName and CommandArgs can be
        /// read from Provider.
        /// </summary>
        public virtual void Command()
        {
        }
    }

    public abstract class WebTable : WebTableBase<IWebTableProvider>
    {
        protected WebTable()
        {

        }

        protected WebTable(string name, ScopeCode scope)
            : base(name, scope)
        {
        }


    }
}
