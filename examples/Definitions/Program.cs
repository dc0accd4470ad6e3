// Example for CaltaFen.ROL.Definitions: prints a table definition and its fields as the runtime
// controller reads them from the definition tables (Sql/definitions.sql) in MariaDB.
// Usage: mono DefinitionsExample.exe <table code> [connection string]
// The connection string defaults to the ROL database and rol user of schema/setup-mariadb.sh.
using System;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Definitions;
using MySqlConnector;

namespace DefinitionsExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: DefinitionsExample <table code> [connection string]");
                return 1;
            }
            string connection = args.Length > 1 ? args[1]
                : "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol";
            AppUtils.CurrentContext = new ContextImpl(new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql), null, "example");

            IDataDefinitionsRuntimeController controller = DataDefinitionsManagerFactory.NewInstance().GetRuntimeController();
            TableDefine table = controller.QueryTableDefineByCode(args[0]);
            if (table == null)
            {
                Console.WriteLine("no table " + args[0]);
                return 2;
            }
            Console.WriteLine("{0} {1} ({2}, {3}), key fields: {4}", table.ID, table.Title, table.TableName, table.Kind,
                string.Join(",", Array.ConvertAll(table.BizKeyFieldsID, id => id.ToString())));
            foreach (FieldDefine field in controller.GetAllFieldsInTable(table.ID))
                Console.WriteLine("  {0} {1}[{2}] {3} {4} {5}", field.ID, field.TableName, field.Code, field.Title, field.Type, field.GatherType);
            EntityViewDefine view = DataDefinitionsManagerFactory.NewInstance().GetEntityViewRuntimeController().GetDefaultEntityViewByTable(table.ID);
            if (view != null)
                Console.WriteLine("default view: {0} {1}", view.ID, view.Title);
            return 0;
        }
    }
}
