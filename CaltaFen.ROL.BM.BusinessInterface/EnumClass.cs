using System;
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.BM.BusinessInterface
{
    /// <summary>
    /// An enumeration (code table) read from a table or entity view: its layout and its node tree.
    /// </summary>
    [Serializable]
    public class EnumClass
    {
        private List<EnumNode> nodes = new List<EnumNode>();

        public string Title { get; set; }

        public int TableID { get; set; }

        public int EntityViewId { get; set; }

        public string DictTreeStruct { get; set; }

        public string EntityKeyFieldId { get; set; }

        public string RowCaptionFieldId { get; set; }

        public int IconFieldId { get; set; }

        public int ParentPointerId { get; set; }

        public int EnumColCount { get; set; }

        /// <summary>The top-level nodes; never null.</summary>
        public List<EnumNode> Nodes
        {
            get { return nodes; }
        }

        /// <summary>The server's message when the enumeration could not be read.</summary>
        public ReturnObject WebMessage { get; set; }
    }

    /// <summary>A node of an enumeration: its code, title and the values of its fields.</summary>
    [Serializable]
    public class EnumNode
    {
        private List<int> fieldIds = new List<int>();
        private List<string> values = new List<string>();

        public string Code { get; set; }

        public string Title { get; set; }

        public string ImgCode { get; set; }

        public int Level { get; set; }

        /// <summary>The fields whose values are in <see cref="Values"/>, in the same order.</summary>
        public List<int> FieldIds
        {
            get { return fieldIds; }
        }

        public List<string> Values
        {
            get { return values; }
        }

        public EnumNode ParentNode { get; set; }

        public List<EnumNode> ChildNodes { get; set; }

        public string CodeFormation { get; set; }

        public string TitleFormation { get; set; }
    }
}
