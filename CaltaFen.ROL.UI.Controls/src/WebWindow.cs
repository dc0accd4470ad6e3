/*
 * Provides a window model that does nothing on load or close and offers a nested Close type that
 * converts to a closing script. Also provides a window manager that, after OnLoad, records each
 * MSGWindowOpen define and pushes the full list to its provider.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebWindow : Model<IWebWindowProvider>, IWebWindow
    {
        public WebWindow()
        {
        }

        public WebWindow(string name, ScopeCode scope)
            : base(name, scope)
        {
        }

        public override void OnLoad(System.Web.HttpContext context)
        {
        }

        // The client closes the window itself; the server has nothing to do on Close.
        void Actions.IClose.Close()
        {
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public class Close
        {
            /// <summary>
            /// Lets a Close instance stand wherever a script string is expected, yielding the
            /// client call this.close().
            /// </summary>
            public static implicit operator string(Close close)
            {
                return "this.close();";
            }
        }
    }

    public class WebWindowManager : Model<IWebWindowManagerProvider>, IWebWindowManager
    {
        private List<WebWindowDefine> _defines;

        public override void OnLoad(System.Web.HttpContext context)
        {
            _defines = new List<WebWindowDefine>(4);
            Register<MSGWindowOpen>(OnOpenWindow);
        }

        /// <summary>
        /// Each message appends, so after two opens Windows holds both defines in arrival order;
        /// OnLoad must run first to create the list.
        /// </summary>
        private void OnOpenWindow(object sender,MSGWindowOpen msg)
        {
                _defines.Add(msg.Define);
                Provider.Windows = _defines.ToArray();
        }

        public WebWindowManager(string name, ScopeCode scope)
            : base(name, scope)
        {
        }

        public WebWindowManager() { }

    }
}
