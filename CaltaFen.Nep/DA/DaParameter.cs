using System.Data;

namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// Holds a parameter's settings; the DAO copies them to a provider parameter for each run and
    /// copies an output value back.
    /// </summary>
    public class DaParameter : IDaParameter
    {
        public DaParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        public bool IsNullable { get; set; }
        public string ParameterName { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
        public int Size { get; set; }
    }
}
