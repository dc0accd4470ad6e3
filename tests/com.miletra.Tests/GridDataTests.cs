/*
 * Checks the grid model: cell text, styles, links and merges set through GridData, then carried
 * through base64 encoding, row and column deletion or duplication, and HTML or XSLT output. Grid
 * positions are 1-based (column, row) pairs. A merged area is reported by expandCell as a
 * CellField when queried from a cell inside it.
 */
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using com.miletra.grid;
using Xunit;

namespace com.miletra.Tests
{
    public class GridDataTests
    {
        [Fact]
        public void GridSurvivesBase64RoundTrip()
        {
            // Four columns by three rows, as the ColCount and RowCount checks confirm. B2 names
            // the same cell as (2, 2).
            GridData grid = new GridData(4, 3);
            grid.setCellData(1, 1, "资产");
            grid.setCellData("B2", "1234.5");
            // Style and link edits are made on the cell from getCellEx and written back with
            // setCell.
            GridCell cell = grid.getCellEx(2, 2);
            cell.FontBold = true;
            cell.BackColor = 0x00FFCC;
            grid.setCell(2, 2, cell);
            GridCell link = grid.getCellEx(3, 1);
            link.setLinkInformation("明细", "ref-1", "_blank");
            grid.setCell(3, 1, link);
            // Spans columns 1 to 2 on row 2, so the top-left cell (1, 2) reports a ColSpan of 2.
            grid.mergeCells(1, 2, 2, 2);

            string text = GridData.gridToBase64(grid);
            GridData back = GridData.base64ToGrid(text);

            Assert.Equal(4, back.ColCount);
            Assert.Equal(3, back.RowCount);
            Assert.Equal("资产", back.getCellData(1, 1));
            Assert.Equal("1234.5", back.getCellData(2, 2));
            Assert.True(back.getCell(2, 2).FontBold);
            Assert.Equal(0x00FFCC, back.getCell(2, 2).BackColor);
            Assert.False(back.getCell(1, 1).FontBold);
            Assert.Equal(new[] { "明细", "ref-1", "_blank" }, back.getCell(3, 1).getLinkInformation());
            Assert.Equal(2, back.getCell(1, 2).ColSpan);
            // Re-encoding the decoded grid must give the same base64 text as the first encoding.
            Assert.Equal(text, GridData.gridToBase64(back));
        }

        [Fact]
        public void IndentAndFontStylesKeepEachOther()
        {
            GridData grid = new GridData(3, 3);
            GridCell cell = grid.getCellEx(1, 1);
            // Indent and two font-style flags share one cell, so the asserts check that setting
            // one does not clear the others.
            cell.Indent = 2;
            cell.setFontStyle(FontStyles.Bold, true);
            cell.setFontStyle(FontStyles.Underline, true);

            Assert.Equal(2, cell.Indent);
            Assert.True(cell.FontBold);
            Assert.True(cell.FontUnderLine);
            Assert.False(cell.getFontStyle(FontStyles.StrikeOut));
        }

        [Fact]
        public void CellPositionsUseLetterColumns()
        {
            GridData grid = new GridData(30, 5);
            grid.setCellData("AB4", "x");
            Assert.Equal("x", grid.getCellData(28, 4));
            // Letters count columns from A = 1, so AB is 26 + 2 = 28.
            Assert.Equal("AB4", new CellPostion(28, 4).ToString());
        }

        [Fact]
        public void MergesMoveWithDeletedRowsAndColumns()
        {
            GridData grid = new GridData(8, 10);
            // Merges columns 1-2 over rows 4-6, and then columns 4-6 on row 1. Deleting from row 3
            // removes rows 3 and 4, so the first merge keeps rows 5-6, now numbered 3-4. Deleting
            // from column 3 likewise leaves the second merge on columns 3-4.
            grid.mergeCells(1, 4, 2, 6);
            grid.mergeCells(4, 1, 6, 1);
            grid.deleteRow(3, 2);
            grid.deleteCol(3, 2);

            Assert.Equal(new CellField(1, 3, 2, 4), grid.expandCell(1, 3));
            Assert.Equal(new CellField(3, 1, 4, 1), grid.expandCell(3, 1));
        }

        [Fact]
        public void DuplicatedColumnAndRowKeepTheirMerges()
        {
            GridData cols = new GridData(5, 5);
            // Column 2 rows 1-3 is copied to column 4 and keeps its span there. The row case
            // mirrors it, copying columns 1-3 on row 2 to row 4.
            cols.mergeCells(2, 1, 2, 3);
            Assert.True(cols.duplicateCols(2, 2, 1, 4));
            Assert.Equal(new CellField(4, 1, 4, 3), cols.expandCell(4, 2));

            GridData rows = new GridData(5, 5);
            rows.mergeCells(1, 2, 3, 2);
            Assert.True(rows.duplicateRows(2, 2, 1, 4));
            Assert.Equal(new CellField(1, 4, 3, 4), rows.expandCell(2, 4));
        }

        [Fact]
        public void DesignHtmlKeepsAMergeOverHiddenRowAndColumn()
        {
            GridData grid = new GridData(5, 5);
            grid.mergeCells(1, 1, 3, 3);
            // The hidden middle column and row lie inside the 3x3 merge, which must still come
            // back whole after the HTML is read.
            grid.setColVisible(2, false);
            grid.setRowVisible(2, false);
            GridHtmlConvertor convertor = new GridHtmlConvertor(GridHtmlConvertor.ModeCode.Design);
            convertor.GridData = grid;
            string html = convertor.ToString();

            GridData back = new GridData();
            convertor.GridData = back;
            // Read is given the markup from the first <table onward.
            convertor.Read(html.Substring(html.IndexOf("<table")));
            Assert.Equal(new CellField(1, 1, 3, 3), back.expandCell(1, 1));
        }

        [Fact]
        public void CellTextWithAnAmpersandGivesAStylesheetThatLoads()
        {
            GridData grid = new GridData(3, 3);
            grid.setCellData(1, 1, "A&B");
            GridHtmlConvertor convertor = new GridHtmlConvertor(GridHtmlConvertor.ModeCode.None);
            convertor.GridData = grid;
            string body = convertor.ToXsltString();

            // The stylesheet head, the body and the closing tags must form well-formed XML for
            // Load to succeed, which a bare & would break. The text is written as A&amp;B.
            new XslCompiledTransform().Load(XmlReader.Create(new StringReader(convertor.XsltStr + body + "</xsl:template></xsl:stylesheet>")));
            Assert.Contains(">A&amp;B<", body);
        }
    }
}
