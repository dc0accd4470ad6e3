/*
 * WebTableKey holds the Gid, Group and Tag that identify a table row without its data.
 * WebTableItem holds the same trio plus a string dictionary of custom data. Both are serializable.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls
{
     [System.Serializable]
    public class WebTableKey
    {
        public string Gid { get; set; }
        public string Group { get; set; }
        public string Tag { get; set; }
    }
     [System.Serializable]
    public class WebTableItem : CaltaFen.ROL.UI.Controls.Data.DataItem
    {
        public string Gid { get; set; }
        public string Group { get; set; }
        public string Tag { get; set; }
        public Dictionary<string,string> CustomsData { get; set; }
    }
}
