/*
 * Builds grid info for one row dimension holding domain items A and B, with no column dimensions
 * and a label function that returns the key unchanged. It then decodes the English grid and checks
 * that A and B sit in column 1 on rows TopTop and TopTop + 1.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.Core.DimensionViewer;
using com.miletra.grid;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    public class DimensionGridViewerTests
    {
        [Fact]
        public void TheItemsOfADomainRowDimensionAreWrittenAsRowHeaders()
        {
            DimImpl rowDim = new DimImpl();
            rowDim.RootItems.Add(new DomainDimItemImpl { Key = "A" });
            rowDim.RootItems.Add(new DomainDimItemImpl { Key = "B" });

            DimGridInfo info = DimensionGridViewer.GenerateGridInfo("role", new List<IDimBase> { rowDim },
                new List<IDimBase>(), (key, role, lan) => key, new[] { "en" });

            GridData grid = GridData.base64ToGrid(info.GetGridData("en"));
            Assert.Equal("A", grid.getCellData(1, info.TopTop));
            Assert.Equal("B", grid.getCellData(1, info.TopTop + 1));
        }
    }
}
