using System.Collections.Generic;
using System.IO;
using com.miletra.grid;
using ICSharpCode.SharpZipLib.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace CaltaFen.ROL.Export
{
    /// <summary>What an Excel export writes besides the sheets.</summary>
    public class ExportExcelParameter
    {
        /// <param name="fileName">the workbook's name (the entry of the zip); null for "Sheet"</param>
        /// <param name="title">the workbook's title property; null for none</param>
        /// <param name="author">the workbook's author property; null for none</param>
        public ExportExcelParameter(string fileName, string title, string author)
        {
            FileName = fileName;
            Title = title;
            Author = author;
        }

        public string FileName { get; private set; }

        public string Title { get; private set; }

        public string Author { get; private set; }

        /// <summary>whether the workbook is handed back zipped</summary>
        public bool IsZip { get; set; }
    }

    public interface IExportManager
    {
        /// <summary>
        /// Writes each grid on a sheet of its name into one workbook, handed back in outBytes
        /// (left as it is when there is no grid); gives a message for the user, or null.
        /// </summary>
        string ExportExcels(ExportExcelParameter param, Dictionary<string, GridData> sheets, ref byte[] outBytes);
    }

    /// <summary>
    /// Writes grids into an Excel workbook through NPOI: the visible rows and columns below and
    /// right of the grid's header line, numbers as numbers, with the grid's merges.
    /// </summary>
    public class ExportManager : IExportManager
    {
        private readonly bool _xls;

        /// <param name="xls">true for an .xls workbook (65536 rows a sheet), false for .xlsx</param>
        public ExportManager(bool xls)
        {
            _xls = xls;
        }

        public string ExportExcels(ExportExcelParameter param, Dictionary<string, GridData> sheets, ref byte[] outBytes)
        {
            if (sheets == null || sheets.Count == 0)
            {
                return null;
            }
            IWorkbook book;
            if (_xls)
            {
                HSSFWorkbook hssf = new HSSFWorkbook();
                hssf.CreateInformationProperties();
                hssf.SummaryInformation.Title = param.Title;
                hssf.SummaryInformation.Author = param.Author;
                book = hssf;
            }
            else
            {
                XSSFWorkbook xssf = new XSSFWorkbook();
                xssf.GetProperties().CoreProperties.Title = param.Title;
                xssf.GetProperties().CoreProperties.Creator = param.Author;
                book = xssf;
            }
            foreach (KeyValuePair<string, GridData> sheet in sheets)
            {
                WriteSheet(book.CreateSheet(WorkbookUtil.CreateSafeSheetName(sheet.Key)), sheet.Value);
            }

            using (MemoryStream workbook = new MemoryStream())
            {
                book.Write(workbook, true);
                outBytes = param.IsZip ? Zip(workbook.ToArray(), (param.FileName ?? "Sheet") + (_xls ? ".xls" : ".xlsx")) : workbook.ToArray();
            }
            return null;
        }

        private static void WriteSheet(ISheet sheet, GridData data)
        {
            // grid column/row index to sheet index; hidden lines and the header line are left out
            Dictionary<int, int> cols = new Dictionary<int, int>();
            for (int col = 1; col < data.ColCount; col++)
            {
                if (data.getColVisible(col))
                {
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
            foreach (KeyValuePair<int, int> row in rows)
            {
                IRow sheetRow = sheet.CreateRow(row.Value);
                foreach (KeyValuePair<int, int> col in cols)
                {
                    GridCell cell = data.getCellEx(col.Key, row.Key);
                    string text = string.IsNullOrEmpty(cell.ShowText) ? data.getCellData(col.Key, row.Key) : cell.ShowText;
                    double number;
                    if (cell.DataType == CellDataTypes.Number && double.TryParse(data.getCellData(col.Key, row.Key), out number))
                    {
                        sheetRow.CreateCell(col.Value).SetCellValue(number);
                    }
                    else if (!string.IsNullOrEmpty(text))
                    {
                        sheetRow.CreateCell(col.Value).SetCellValue(text);
                    }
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
        }

        private static byte[] Zip(byte[] content, string entryName)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (ZipOutputStream zip = new ZipOutputStream(output))
                {
                    zip.PutNextEntry(new ZipEntry(entryName));
                    zip.Write(content, 0, content.Length);
                    zip.CloseEntry();
                }
                return output.ToArray();
            }
        }
    }
}
