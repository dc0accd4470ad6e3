// Example for CaltaFen.ROL.Query.DataAccess (014): pages a query block of the ROL database, given
// by its template and block ids, then drills its first row down one level and back up, printing
// the rows of each page of the grid the query fills.
// Usage: mono QueryDigExample.exe <template id> <block id> <rows per page> [connection string]
// The connection string defaults to the ROL database and rol user of schema/setup-mariadb.sh;
// sample.sql beside the program holds a block (template 93331, block 93341).
using System;
using System.Linq;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Authority;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Impl.Definitions;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Query;
using CaltaFen.ROL.Query.DataAccess.Cache;
using CaltaFen.ROL.Query.DataAccess.Common;
using MySqlConnector;

namespace QueryDigExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: QueryDigExample <template id> <block id> <rows per page> [connection string]");
                return 1;
            }
            string connection = args.Length > 3 ? args[3]
                : "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol;AllowUserVariables=true";
            IContext context = new ContextImpl(new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql), new KeyValueSession("example"), "example");
            AppUtils.CurrentContext = context;
            // The query grid reads the definitions, scripts and formulas from the host's caches,
            // and the template cache registers its rights with the authority integration.
            ROLInstance instance = Context.GetRolContext(context).Instance;
            instance.CompiledCache = new DefinitionsCache();
            instance.ScriptCache = new ScriptManager();
            instance.FormulaCache = new FormulaCacheManager();
            ROLAuthorityIntegration.InitDefaultIntegration();

            int rows = int.Parse(args[2]);
            IQueryBlock block = QueryCacheFactory.GetAuthQueryController(context).FindQueryBlockByModal(int.Parse(args[0]))
                .FirstOrDefault(t => t.BlockId == int.Parse(args[1]));
            if (block == null)
            {
                Console.WriteLine("no block {0} in template {1}", args[1], args[0]);
                return 2;
            }
            Console.WriteLine("block {0} {1}", block.BlockId, block.BlockName);
            QueryData first = Print(context, block, rows, DigInfo.Empty, "pages");

            // A click on the first row's first value: down to its children, then back up.
            DigDefine down = new DigDefine { PageIndex = 0, Row = first.ColLevelCount + 1, Col = first.RowLevelCount + 1, DigType = DigType.DigRowDown };
            QueryData child = Print(context, block, rows, new DigInfo { DigDefines = new[] { down } }, "down from row 1");
            DigDefine up = new DigDefine { PageIndex = 0, Row = child.ColLevelCount + 1, Col = child.RowLevelCount + 1, DigType = DigType.DigRowUp };
            Print(context, block, rows, new DigInfo { DigDefines = new[] { down, up } }, "up again");
            return 0;
        }

        /// <summary>Prints every page of the level the drill steps lead to, and gives its first page.</summary>
        static QueryData Print(IContext context, IQueryBlock block, int rows, DigInfo dig, string caption)
        {
            QueryData first = null;
            for (int page = 0; first == null || page < first.GetQueryDataPageCount(rows); page++)
            {
                QueryData data = new QueryDig(context, block.QueryInfo.TaskIds, null, block, rows, page, dig).QueryData;
                data.LoadData(context, page);
                if (first == null)
                    first = data;
                Console.WriteLine("{0}, page {1} of {2}:", caption, page + 1, data.GetQueryDataPageCount(rows));
                for (int row = 1; row < data.GridData.RowCount; row++)
                    Console.WriteLine("  " + string.Join(" | ", Enumerable.Range(1, data.GridData.ColCount - 1).Select(col => data.GridData.getCellData(col, row))));
            }
            return first;
        }
    }
}
