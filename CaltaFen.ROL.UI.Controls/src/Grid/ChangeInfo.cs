/*
 * An XML-serializable record of one grid change: its kind, the Reg, Lid and FKey values, the new
 * value and title, and the row index it applies to.
 */
using System.Xml.Serialization;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    [XmlType]
    public class ChangeInfo
    {
        [XmlElement]
        public ChangeInfoType ChangeInfoType { get; set; }
        [XmlElement]
        public string Reg { get; set; }
        [XmlElement]
        public string Lid { get; set; }
        [XmlElement]
        public string FKey { get; set; }
        [XmlElement]
        public string Value { get; set; }
        [XmlElement]
        public string Title { get; set; }
        [XmlElement]
        public int RowIndex { get; set; }
    }
}
