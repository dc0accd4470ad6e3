using System;

namespace CaltaFen.ROL.Definitions.Common
{
    /// <summary>
    /// A data link with the table, field and form it belongs to, as the enumeration settings list
    /// it. The four parts are created with the object, so callers fill them in place.
    /// </summary>
    [Serializable]
    public class EnumSetObject
    {
        public EnumSetObject()
        {
            DataLink = new DataLinkDefine();
            Table = new TableDefine();
            Field = new FieldDefine();
            Form = new FormDefine();
        }

        public DataLinkDefine DataLink { get; set; }
        public TableDefine Table { get; set; }
        public FieldDefine Field { get; set; }
        public FormDefine Form { get; set; }
    }
}
