/*
 * Holds data for a tab control: WebTabItem describes one tab, and WebTabProvider holds the item
 * array together with the selected item and selected index. Constructors that take no canClick
 * argument create a tab that cannot be clicked.
 */
using System;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    [Serializable]
    public class WebTabItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Domain { get; set; }
        public bool CanClick { get; set; }

        public WebTabItem()
        {

        }

        public WebTabItem(string name, string text, string domain, bool canClick)
        {
            Name = name;
            Text = text;
            Domain = domain;
            CanClick = canClick;
        }
        /// <summary>
        /// Domain stays null with this overload.
        /// </summary>
        public WebTabItem(string name, string text, bool canClick)
        {
            Name = name;
            Text = text;
            CanClick = canClick;
        }
     
        public WebTabItem(string name, string text)
        {
            Name = name;
            Text = text;
            CanClick = false;
        }
    }

    public class WebTabProvider : IWebTabProvider
    {
        public WebTabItem SelectedItem { get; set; }
     
        public WebTabItem[] Items
        {
            get;
            set;
        }
        /// <summary>
        /// SelectedIndex starts at -1 rather than 0; SelectedItem and Items start null.
        /// </summary>
        public WebTabProvider()
        {
            SelectedIndex = -1;
        }

        public int SelectedIndex { get; set; }
    }
}
