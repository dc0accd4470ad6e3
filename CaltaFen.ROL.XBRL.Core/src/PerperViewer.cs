/*
 * On Initialize, looks up the DTSViewer through the windows service and subscribes to its
 * element-added event. The handler and Action do nothing, and OnAction only forwards to OnAct.
 */
using System;
using CaltaFen.ROL.XBRL.Core.Services;

namespace CaltaFen.ROL.XBRL.Core
{
    internal class PerperViewer : IWindowsBase
    {
       #region IWindowsBase 成员
        public string ID
        {
            get { return this.GetType().ToString(); }
        }

        public void Initialize()
        {
            // The lookup result is cast and used directly, so the DTSViewer must already be
            // registered when Initialize runs.
            DTSViewer dtsViewer = (DTSViewer )ServiceManager.WindowsService.FindWindow(typeof(DTSViewer).ToString());
            dtsViewer.OnAddElmItem += new DeleOnAddItem(dtsViewer_OnAddElmItem);
        }

        void dtsViewer_OnAddElmItem(string id, string title, int type)
        {

        }

        public void OnDisposable()
        {
        }

        public void Action(string actionInfo, object arg)
        {
           
        }
        public event DeleOnAction OnAct;

        public void OnAction(string actionInfo, object arg)
        {
            OnAct(actionInfo, arg);
        }
    
        #endregion
    }
}
