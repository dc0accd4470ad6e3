/*
 * Provides the base tab model. WebTab<T> answers a client Click by reading the provider's
 * SelectedItem and raising OnClick with it, and WebTab fixes the provider type to IWebTabProvider.
 * Subclasses subscribe to the protected OnClick event.
 */
using System;
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public abstract class WebTab<T> : Model<T>, IWebTab, IClick
        where T : IWebTabProvider
    {
        protected WebTab()
        {

        }

        protected WebTab(string name, ScopeCode scope)
            : base(name, scope)
        {
        }

        public virtual void Click()
        {
            // With no subscriber the click is ignored, and SelectedItem is read only when a
            // handler exists.
            if (OnClick != null)
                OnClick(this, new WebTabEventArgs(Provider.SelectedItem));
        }

        protected event EventHandler<WebTabEventArgs> OnClick;
    }

    public abstract class WebTab : WebTab<IWebTabProvider>
    {
        protected WebTab()
        {

        }

        protected WebTab(string name, ScopeCode scope)
            : base(name, scope)
        {
        }


    }


    public class WebTabEventArgs : EventArgs
    {
        public WebTabItem Item { get; private set; }

        public WebTabEventArgs(WebTabItem item)
        {
            Item = item;
        }
    }



}
