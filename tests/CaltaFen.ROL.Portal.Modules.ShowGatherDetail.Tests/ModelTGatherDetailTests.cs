using System;
using System.Collections.Generic;
using System.IO;
using CaltaFen.ROL.UI.Model.Tests;
using com.miletra.grid;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using Xunit;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Tests
{
    /// <summary>
    /// The summary detail model run by the site's UI engine, over the task, units and amounts of
    /// ShowPenetrateDetailGlobalTests: the amount link 91651 for unit U1 and its direct children in 2024N0001,
    /// picked as the page sends them in its JSON request.
    /// </summary>
    [Collection("trace site")]
    public class ModelTGatherDetailTests
    {
        private const string Provider = "{\"GatherEntity\":{\"TaskId\":91601,\"EntityViewId\":91621,\"SelectedEntity\":\"U1\",\"BaseEntity\":\"U1\","
            + "\"Period\":\"2024N0001\",\"DataArea\":\"\",\"SamePeriodLinks\":{\"91651\":[{\"DataLinkId\":91651}]}},"
            + "\"GatherGrid\":{\"GatherType\":\"gather\",\"ShowDirectChildOnly\":1,\"IsShowZero\":true},"
            + "\"QueryItem\":null,\"PageIndex\":null,\"GridData\":null,\"ExcelData\":null,\"AlertMessage\":null}";
        private readonly Site _site;

        public ModelTGatherDetailTests(Site site)
        {
            _site = site;
            // the form first: its seed lays the task's periods anew, to which SeedData adds the months
            GatherDetailHelperTests.SeedForm();
            ShowPenetrateDetailGlobalTests.SeedData();
        }

        private JObject Run(string action, string provider)
        {
            JObject result = TrackDataModelTests.RunModel(_site, "detail", "CaltaFen.ROL.Query.ShowDetail.CS.ModelTGatherDetail", action, provider);
            Assert.True(result["AlertMessage"].Type == JTokenType.Null, (string)result["AlertMessage"]);
            return result;
        }

        private static List<string> Texts(JObject provider)
        {
            GridData grid = GridData.base64ToGrid((string)provider["GridData"]);
            var texts = new List<string>();
            for (int row = 0; row < grid.RowCount; row++)
                for (int col = 0; col < grid.ColCount; col++)
                    texts.Add(grid.getCellData(col, row));
            return texts;
        }

        [Fact]
        public void InitQueriesTheAmountsOfThePickedUnitsAndAPageOfItsBlockQueriesThemAgain()
        {
            JObject provider = Run("Init", Provider);

            Assert.Contains("4", Texts(provider));
            Assert.Equal(1, (int)provider["PageIndex"]);

            // the page sends back the block the first answer held
            provider["GridData"] = null;
            JObject paged = Run("PageSelectChanged", provider.ToString());
            Assert.Contains("4", Texts(paged));
            Assert.Equal((string)provider["QueryItem"]["Guid"], (string)paged["QueryItem"]["Guid"]);
        }

        [Fact]
        public void ExportWritesTheGridIntoAWorkbook()
        {
            JObject provider = Run("Export", Provider);

            var book = new HSSFWorkbook(new MemoryStream(Convert.FromBase64String((string)provider["ExcelData"])));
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
