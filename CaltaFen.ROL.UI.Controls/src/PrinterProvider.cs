/*
 * Printer collects print commands for its provider. Each Action call turns a PrintAction into its
 * name, callback and args dictionary, appends it to a list kept on the Printer, and points
 * Provider.Actions at that same list, so the provider sees every action in call order. The nested
 * PrintAction types only fix the command name.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public class PrinterProvider : IPrinterProvider
    {
        #region IPrinterProvider 成员

        public string Template { get; set; }
        public List<Dictionary<string, object>> Actions { get; set; }
        #endregion
    }

    [CaltaFen.ROL.UI.Model.Common.Model]
    public class Printer : CaltaFen.ROL.UI.Model.Model<IPrinterProvider>, IPrinter
    {
        #region IPrinter 成员

        /// <summary>
        /// Created on the first Action call and never cleared here, so actions accumulate for the
        /// life of the Printer.
        /// </summary>
        private List<Dictionary<string, object>> _actions;

        public void Action(PrintAction action)
        {
            if (_actions == null)
                _actions = new List<Dictionary<string, object>>();
            // The implicit conversion hands over the action's own dictionary, so later changes to
            // that dictionary show in the list.
            _actions.Add(action);
            this.Provider.Actions = _actions;
        }

        #endregion
    }

    public class PrintAction
    {
        private readonly Dictionary<string, object> _jsonObject;

        public class Print:PrintAction
        {
            public Print() : base("Print", null) { }
        }
        public class BeginUpdate : PrintAction
        {
            public BeginUpdate() : base("BeginUpdate", null) { }
        }

        public class CommitUpdate : PrintAction
        {
            public CommitUpdate() : base("CommitUpdate", null) { }
        }

        public class Preview : PrintAction
        {
            public Preview() : base("Preview", null) { }
        }

        public class Design : PrintAction
        {
            public Design() : base("Design", null) { }
            public Design(string callback) : base("Design", callback) { }
        }

        /// <summary>
        /// Args is the params array, which is empty rather than null when no extra arguments are
        /// passed, as with every nested type. Callback stays null except for Design(string).
        /// </summary>
        public PrintAction(string name, string callback,params object[] args)
        {
            _jsonObject = new Dictionary<string, object>(4);
            _jsonObject["Name"] = name;
            _jsonObject["Args"] = args;
            _jsonObject["Callback"] = callback;
        }

        public static implicit operator Dictionary<string, object>(PrintAction action)
        {
            return action._jsonObject;
        }
    }
}
