/*
 * Typed toolbar provider that only stores values: the items, dictionaries of titles and icons,
 * disabled and hidden states as Sign values, two item-data dictionaries, an alert message and the
 * command name. Nothing is computed here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Core;
using CaltaFen.ROL.UI.Model.Types;

namespace CaltaFen.ROL.UI.Controls.New
{
    public class WebToolbarProvider : IWebToolbarProvider
    {
        /// <summary>
        /// 警告消息
        /// </summary>
        public String AlertMessage { get; set; }

        public Dictionary<String, Object> ItemDataSet { get; set; }

        public Dictionary<String, Object> ItemDataGet { get; set; }

        public Sign DisabledStates { get; set; }

        public Sign HiddenStates { get; set; }

        public String CommandName { get; set; }

        public Dictionary<String, Object> ItemTitles { get; set; }

        public Dictionary<String, Object> ItemIcons { get; set; }

        public ToolItem[] Items { get; set; }
    }
}
