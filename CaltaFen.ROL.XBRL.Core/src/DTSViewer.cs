/*
 * Routes "AddElmItem" requests from other windows. Action unpacks the request and passes it to
 * AddElmItem, which raises OnAddElmItem and then OnAct with the same values. ID is the runtime
 * type name, which is the key other windows use to find this one.
 */
using System;


namespace CaltaFen.ROL.XBRL.Core
{
    internal class DTSViewer : IWindowsBase
    {
        #region IWindowsBase 成员
        public string ID
        {
            // For example, this gives "CaltaFen.ROL.XBRL.Core.DTSViewer", the key PerperViewer
            // passes to FindWindow.
            get { return this.GetType().ToString(); }
        }

        public void Initialize()
        {
          
        }

        public void OnDisposable()
        {
        }

        public void Action(string actionInfo, object arg)
        {
            switch (actionInfo)
            {
                case "AddElmItem":
                    // arg must be an object array holding string id, string title and int type in
                    // that order; any other shape throws a cast or index exception.
                    object[] argList = (object[])arg;
                    AddElmItem((string)argList[0], (string)argList[1], (int)argList[2]);
                    break;
                // "Other" and unrecognised action names are ignored.
                case "Other":
                    break;
            }
        }
         public event DeleOnAction OnAct;

        public void OnAction(string actionInfo, object arg)
        {
            switch (actionInfo)
            {
                case "AddElmItem":
                    object[] argList = (object[])arg;
                    OnAddElmItem((string)argList[0], (string)argList[1], (int)argList[2]);
                    break;
            }
            // OnAct is raised for every action name, including names the switch does not handle.
            OnAct(actionInfo, arg);
        }
        public void AddElmItem(string id,string title,int type)
        {
            DoOnAddElmItem(id, title, type);
        }

        public event DeleOnAddItem OnAddElmItem;
        private void DoOnAddElmItem(string id, string title, int type)
        {
            // OnAddElmItem subscribers run first, then OnAct subscribers receive the same item
            // repackaged as an "AddElmItem" action with a new array.
            OnAddElmItem(id, title, type);
            OnAct("AddElmItem", new object[]{ id, title,type});
        }

        #endregion
    }
}
