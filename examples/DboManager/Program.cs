// Example for CaltaFen.Library's DboManager (MySQL dialect): makes a table with fields, a key,
// defaults, an index and a sequence named on the command line, reads them back, prints them and
// drops what it made.
// Usage: mono DboManagerExample.exe <table> <index>:<column> <sequence> <column>:<type>[(size|p,s)][=default]... [connection string]
// The first column is the key; types are DataType's names (Int, Double, String, DateTime, ...).
// The connection string (the argument holding ';') defaults to the ROL database and rol user of
// schema/setup-mariadb.sh.
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.Library.DAO;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using MySqlConnector;

namespace DboManagerExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            // The last argument holding ';' is the connection string; removing it keeps the other
            // arguments at fixed positions, and when there is none it is null and the default is
            // used.
            string connection = args.LastOrDefault(a => a.Contains(";"));
            args = args.Where(a => a != connection).ToArray();
            // Needs the table, index:column, sequence and at least one column spec.
            if (args.Length < 4 || !args[1].Contains(":"))
            {
                Console.WriteLine("usage: DboManagerExample <table> <index>:<column> <sequence> <column>:<type>[(size|p,s)][=default]... [connection string]");
                return 1;
            }
            AppUtils.CurrentContext = new ContextImpl(new Dao(MySqlConnectorFactory.Instance,
                connection ?? "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol", DatabaseType.MySql), null, "example");
            string table = args[0], index = args[1].Split(':')[0];
            var sequence = new SequenceDescribe { Name = args[2], StartWith = "1", IncrementBy = "1" };
            // Checks table, then index, then sequence, and reports the first name already taken,
            // so nothing is created over an existing object.
            string taken = DboManager.TableExsist(table) ? table : DboManager.IndexExsist(index) ? index
                : DboManager.ObjectExsist(sequence.Name, DataBaseObjectType.Sequence) ? sequence.Name : null;
            if (taken != null)
            {
                Console.WriteLine("{0} already exists in the database", taken);
                return 2;
            }

            var fields = new Dictionary<string, FieldItem>();
            foreach (string spec in args.Skip(3))
            {
                // NAME:Type(a,b)=default
                string[] nameRest = spec.Split(new[] { ':' }, 2), typeDefault = nameRest[1].Split(new[] { '=' }, 2);
                // "Amount:Double(12,2)=0" splits into name Amount, default "0", type Double and
                // size [12, 2]; without parentheses size is empty.
                string[] typeSize = typeDefault[0].TrimEnd(')').Split('(');
                int[] size = typeSize.Length > 1 ? typeSize[1].Split(',').Select(int.Parse).ToArray() : new int[0];
                // Case-insensitive, so "int" and "Int" both parse; an unknown type name throws.
                var type = (DataType)Enum.Parse(typeof(DataType), typeSize[0], true);
                // Only the first spec is the key, and the flag's negation is passed as the last
                // argument; a repeated column name makes Add throw.
                bool key = fields.Count == 0;
                // A String's first number is passed as its length; other types pass the first
                // number later and the second after it, so Double(12,2) gives 0, 12, 2 and
                // String(40) gives 40, 0, 0.
                fields.Add(nameRest[0], new FieldItem(nameRest[0], nameRest[0].ToLower(), type == DataType.String && size.Length > 0 ? size[0] : 0, type,
                    typeDefault.Length > 1 ? typeDefault[1] : null, key, type != DataType.String && size.Length > 0 ? size[0] : 0,
                    size.Length > 1 ? size[1] : 0, table, null, !key));
            }
            var tableDescribe = new TableDescribe { Name = table, FielItemList = fields, IsCreatePrimaryKey = true };
            DboManager.CreateTable(tableDescribe);
            // The index covers the column named after ':' in the second argument.
            DboManager.AddConstraint(index, ConstraintType.Index, tableDescribe, args[1].Split(':')[1]);
            DboManager.CreateSequence(sequence);

            TableDescribe made = DboManager.GetTable(table);
            Console.WriteLine("table {0}.{1}", made.Owner, made.Name);
            foreach (FieldItem field in DboManager.GetTableFields(table).Select(f => f.Value))
                Console.WriteLine("  {0} {1} size {2} precision {3},{4}{5}{6} default {7} comment {8}", field.ColumnDbName, field.DbDataType,
                    field.ColumnSize, field.NumericPrecision, field.NumericScale, field.IsKey ? " key" : "", field.AllowDBNull ? " null" : " not null",
                    string.IsNullOrEmpty(field.Defaultvalue) ? "(none)" : field.Defaultvalue, field.Comments);
            foreach (ConstraintItem item in DboManager.GetAllConstraints(tableDescribe).Select(c => c.Value))
                Console.WriteLine("  index {0} on {1}", item.ConstraintName, item.ColumnName);
            // Two calls show two successive values of the new sequence.
            Console.WriteLine("sequence {0}: {1}, {2}", sequence.Name, DboManager.Nextval(sequence), DboManager.Nextval(sequence));

            // The index is dropped before its table.
            DboManager.DropConstraint(index, ConstraintType.Index, tableDescribe);
            DboManager.DropSequence(sequence);
            DboManager.DropTable(table);
            // Each true confirms that the object is gone.
            Console.WriteLine("dropped: index {0}, sequence {1}, table {2}", !DboManager.IndexExsist(index),
                !DboManager.ObjectExsist(sequence.Name, DataBaseObjectType.Sequence), !DboManager.TableExsist(table));
            return 0;
        }
    }
}
