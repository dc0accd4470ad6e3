// Stand-in for the Excel export of the JQGridView ActiveX grid (CallExportToExcelEx; the OCX is not
// available here). Writes the visible rows and columns below and right of the header row and column
// into one sheet of an .xls workbook through NPOI, with texts, merges, sizes and colours.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using com.miletra.grid;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace AxJQGridViewControl
{
    internal static class ExcelExport
    {
        /// <summary>
        /// Adds sheet sheetTitle to fileName, creating the file when it does not exist. textOf gives
        /// the text of a cell; null takes the cell's own show text.
        /// </summary>
        internal static void Export(GridModel model, Func<int, int, string> textOf, string fileName, string sheetTitle)
        {
            GridData data = model.Data;
            HSSFWorkbook book;
            if (File.Exists(fileName))
            {
                using (FileStream input = File.OpenRead(fileName))
                {
                    book = new HSSFWorkbook(input);
                }
            }
            else
            {
                book = new HSSFWorkbook();
            }
            string name = WorkbookUtil.CreateSafeSheetName(string.IsNullOrEmpty(sheetTitle) ? "Sheet" : sheetTitle);
            string unique = name;
            for (int i = 2; book.GetSheet(unique) != null; i++)
            {
                unique = name + "(" + i + ")";
            }
            ISheet sheet = book.CreateSheet(unique);

            // Grid column/row index to sheet index; hidden lines and the header line are left out.
            Dictionary<int, int> cols = new Dictionary<int, int>();
            for (int col = 1; col < data.ColCount; col++)
            {
                if (data.getColVisible(col))
                {
                    sheet.SetColumnWidth(cols.Count, Math.Min(255 * 256, data.getColWidths(col) * 256 / 7));
                    cols.Add(col, cols.Count);
                }
            }
            Dictionary<int, int> rows = new Dictionary<int, int>();
            for (int row = 1; row < data.RowCount; row++)
            {
                if (data.getRowVisible(row))
                {
                    rows.Add(row, rows.Count);
                }
            }

            HSSFPalette palette = book.GetCustomPalette();
            Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
            foreach (KeyValuePair<int, int> row in rows)
            {
                IRow sheetRow = sheet.CreateRow(row.Value);
                sheetRow.HeightInPoints = data.getRowHeights(row.Key) * 0.75f;
                foreach (KeyValuePair<int, int> col in cols)
                {
                    GridCell cell = data.getCellEx(col.Key, row.Key);
                    ICell sheetCell = sheetRow.CreateCell(col.Value);
                    string text = textOf != null ? textOf(col.Key, row.Key) : cell.ShowText;
                    double number;
                    if (cell.DataType == CellDataTypes.Number && double.TryParse(text, out number))
                    {
                        sheetCell.SetCellValue(number);
                    }
                    else if (text != null)
                    {
                        sheetCell.SetCellValue(text);
                    }
                    bool solid = cell.BackStyle != BackStyles.Auto && cell.BackStyle != BackStyles.Clear;
                    string key = (solid ? cell.BackColor.ToString() : "-") + "/" + cell.FontColor + "/" + cell.WrapLine;
                    ICellStyle style;
                    if (!styles.TryGetValue(key, out style))
                    {
                        style = book.CreateCellStyle();
                        if (solid)
                        {
                            style.FillForegroundColor = ColorIndex(palette, cell.BackColor);
                            style.FillPattern = FillPattern.SolidForeground;
                        }
                        IFont font = book.CreateFont();
                        font.Color = ColorIndex(palette, cell.FontColor);
                        style.SetFont(font);
                        style.WrapText = cell.WrapLine;
                        styles.Add(key, style);
                    }
                    sheetCell.CellStyle = style;
                }
            }

            GridFieldList merges = data.merges();
            for (int i = 0; i < merges.count(); i++)
            {
                CellField f = merges.get_Renamed(i);
                int left, top, right, bottom;
                if (cols.TryGetValue(f.left, out left) && rows.TryGetValue(f.top, out top)
                    && cols.TryGetValue(f.right, out right) && rows.TryGetValue(f.bottom, out bottom)
                    && (right > left || bottom > top))
                {
                    sheet.AddMergedRegion(new CellRangeAddress(top, bottom, left, right));
                }
            }

            using (FileStream output = File.Create(fileName))
            {
                book.Write(output);
            }
        }

        private static short ColorIndex(HSSFPalette palette, int value)
        {
            Color color = GridColors.ToColor(value, Color.Black);
            NPOI.HSSF.Util.HSSFColor similar = palette.FindSimilarColor(color.R, color.G, color.B);
            return similar != null ? similar.Indexed : HSSFColor.Black.Index;
        }
    }
}
