/*
 * PrintAction stores a name, callback and arguments in a dictionary that converts implicitly into
 * the entries Printer queues. Print, Preview and Design are preset actions with no arguments.
 * Printer appends each action to one list and republishes the whole list under the Actions
 * provider key.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Core;

namespace CaltaFen.ROL.UI.Controls.New
{
    public class PrinterProviderConst
    {
        public const string Template = "Template";
        public const string Actions = "Actions";
    }

    public class PrinterProvider : IPrinterProvider
    {
        public string Template
        {
            get;
            set;
        }

        public List<Dictionary<string, object>> Actions
        {
            get;
            set;
        }
    }

    public class PrintAction
    {
        private readonly Dictionary<string, object> _jsonObject;

        public PrintAction(string name, string callback, params object[] args)
        {
            _jsonObject = new Dictionary<string, object>(4);
            _jsonObject["Name"] = name;
            // With no extra arguments, params supplies an empty array rather than null.
            _jsonObject["Args"] = args;
            _jsonObject["Callback"] = callback;
        }

        /// <summary>
        /// Hands out the internal dictionary itself, so the queued entry and the action share it.
        /// </summary>
        public static implicit operator Dictionary<string, object>(PrintAction action)
        {
            return action._jsonObject;
        }

        public class Print : PrintAction
        {
            public Print()
                : base("Print", null)
            {
            }
        }

        public class Preview : PrintAction
        {
            public Preview()
                : base("Preview", null)
            {
            }
        }

        public class Design : PrintAction
        {
            public Design()
                : base("Design", null)
            {
            }

            public Design(string callback)
                : base("Design", callback)
            {
            }
        }


    }

    public class Printer : CaltaFen.ROL.UI.Core.Model, IPrinter
    {
        private List<Dictionary<string, object>> _actions;//JsonArray
        public void Action(PrintAction action)
        {
            // The list is created once and the same instance is reassigned after every append, so
            // the provider always sees every action queued so far; nothing here clears it.
            if (null == _actions)
            {
                _actions = new List<Dictionary<string, object>>();
            }
            _actions.Add(action);
            Provider[PrinterProviderConst.Actions] = _actions;
        }
    }
}
