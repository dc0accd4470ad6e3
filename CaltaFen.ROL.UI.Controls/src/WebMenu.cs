/*
 * Menu model whose Click raises the OnClick event with the provider's current Item; Click does
 * nothing when there are no subscribers. The event is protected, so only subclasses can subscribe.
 */
using System;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Controls.Actions;


namespace CaltaFen.ROL.UI.Controls
{
    public class WebMenuEventArgs : EventArgs
    {
        public WebMenuItem Item { get; private set; }
        public WebMenuEventArgs(WebMenuItem item)
        {
            Item = item;
        }
    }

    public abstract class WebMenu : Model<IWebMenuProvider>, IWebMenu, IClick
    {
        protected WebMenu() { }
        protected WebMenu(string name, ScopeCode scope) : base(name, scope) { }

        protected event EventHandler<WebMenuEventArgs> OnClick;

        public void Click()
        {
            if (OnClick != null)
            {
                OnClick(this, new WebMenuEventArgs(Provider.Item));
            }
        }
    }
}
