using System;
using CaltaFen.ROL.ParamCheck.Enum;

namespace CaltaFen.ROL.ParamCheck.Relation
{
    /// <summary>How far a relation search goes from each kind of definition.</summary>
    [Serializable]
    public class SearchConfig
    {
        public FieldSearchStrategy FieldSearchStrategy { get; set; }

        public FormSearchStrategy FormSearchStrategy { get; set; }

        public TableSearchStrategy TableSearchStrategy { get; set; }

        public EntityViewSearchStrategy EntityViewSearchStrategy { get; set; }

        public DataLinkSearchStrategy DataLinkSearchStrategy { get; set; }
    }
}
