using CaltaFen.ROL.Definitions.Formula.Variable;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>A formula variable that an expression of the query uses.</summary>
    public class QueryFormularVarDefine
    {
        public int ID { get; set; }
        public string VarCode { get; set; }
        public string Title { get; set; }
        public VariableType VarType { get; set; }
        public string InitVal { get; set; }
        public int EnumIdNumber { get; set; }
    }
}
