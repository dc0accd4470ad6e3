using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using CaltaFen.Framework;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Authority;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Impl.Definitions;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Query.ShowDetail.CS;
using CaltaFen.ROL.UI.Core.Engine;
using CaltaFen.ROL.UI.Core.Entitys;
using com.miletra.grid;
using NPOI.HSSF.UserModel;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// The summary detail model over the task, units and amounts of ShowPenetrateDetailGlobalTests:
    /// the amount link 91651 for unit U1 and its direct children in 2024N0001. It runs in this
    /// process, in a context of its own as the UI engine gives it to a request: its provider holds
    /// typed values (GatherEntityClass, GatherGridClass), which the site's JSON requests can't carry.
    /// </summary>
    [Collection("trace site")]
    public class ModelTGatherDetailTests
    {
        private readonly IContext _context;

        public ModelTGatherDetailTests()
        {
            // the form first: its seed lays the task's periods anew, to which SeedData adds the months
            IDao dao = GatherDetailHelperTests.SeedForm();
            ShowPenetrateDetailGlobalTests.SeedData();
            // the form of the units' amounts in a root group of the task, where the page finds the unit and period views
            dao.ExecuteNonQuery("DELETE FROM SYS_FORM_GROUP WHERE ID = 91631");
            dao.ExecuteNonQuery("INSERT INTO SYS_FORM_GROUP (ID, Title, ParentID, TaskId) VALUES (91631, '报表', 0, 91601)");
            dao.ExecuteNonQuery("UPDATE SYS_FORM_DEFINE SET GroupID = 91631 WHERE ID = 91632");
            _context = new ContextImpl(dao, new KeyValueSession("alice-session"), "alice");
            AppUtils.CurrentContext = _context;
            ROLInstance instance = Context.GetRolContext(_context).Instance;
            instance.CompiledCache = new DefinitionsCache();
            instance.ScriptCache = new ScriptManager();
            instance.FormulaCache = new FormulaCacheManager();
            ROLAuthorityIntegration.InitDefaultIntegration();
        }

        private ModelTGatherDetail Model()
        {
            var model = new ModelTGatherDetail { ProviderRef = RemotingServices.Marshal(new ProviderEntity()) };
            model.GatherEntity = new GatherEntityClass
            {
                TaskId = 91601, EntityViewId = 91621, SelectedEntity = "U1", BaseEntity = "U1", Period = "2024N0001", DataArea = "",
                SamePeriodLinks = new Dictionary<string, List<ShowItem>> { { "91651", new List<ShowItem> { new ShowItem { DataLinkId = 91651 } } } }
            };
            model.GatherGrid = new GatherGridClass { GatherType = "gather", ShowDirectChildOnly = ShowEntityEnum.OnlyDirectChild, IsShowZero = true };
            return model;
        }

        /// <summary>Runs an action as the engine does, with the request's context current.</summary>
        private void Run(ModelTGatherDetail model, string action)
        {
            FieldInfo current = typeof(Engine).GetField("_tsvCurrentContext4Request", BindingFlags.NonPublic | BindingFlags.Static);
            current.SetValue(null, _context);
            try
            {
                model.Action(action);
            }
            finally
            {
                current.SetValue(null, null);
            }
        }

        [Fact]
        public void InitQueriesTheAmountsOfTheUnitAndItsChildrenIntoTheGrid()
        {
            ModelTGatherDetail model = Model();

            Run(model, "Init");

            Assert.True(model.Provider["AlertMessage"] == null, (string)model.Provider["AlertMessage"]);
            GridData grid = GridData.base64ToGrid((string)model.Provider["GridData"]);
            var texts = new List<string>();
            for (int row = 0; row < grid.RowCount; row++)
                for (int col = 0; col < grid.ColCount; col++)
                    texts.Add(grid.getCellData(col, row));
            Assert.Contains("4", texts);
            Assert.Equal(1, model.Provider["PageIndex"]);
        }

        [Fact]
        public void ExportWritesTheGridIntoAWorkbook()
        {
            ModelTGatherDetail model = Model();

            Run(model, "Export");

            Assert.True(model.Provider["AlertMessage"] == null, (string)model.Provider["AlertMessage"]);
            var book = new HSSFWorkbook(new MemoryStream((byte[])model.Provider["ExcelData"]));
            var sheet = book.GetSheet("汇总明细查询");
            var numbers = new List<double>();
            for (int row = sheet.FirstRowNum; row <= sheet.LastRowNum; row++)
                foreach (var cell in sheet.GetRow(row) ?? (IEnumerable<NPOI.SS.UserModel.ICell>)new NPOI.SS.UserModel.ICell[0])
                    if (cell.CellType == NPOI.SS.UserModel.CellType.Numeric)
                        numbers.Add(cell.NumericCellValue);
            Assert.Contains(4.0, numbers);
        }
    }
}
