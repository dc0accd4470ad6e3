/*
 * Calls EntitySelect's private LoadFromTxt and LoadFromExcel through reflection on in-memory files
 * and checks the keys each one takes from the first column. The inputs are a tab-separated text
 * file with a blank line and a quoted key, and an .xls sheet whose first cells hold text, a
 * number, nothing and a boolean.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaltaFen.ROL.Client.EntityTree.Tests
{
    /// <summary>
    /// EntitySelect's "import from file": the entity keys of the first column of a .txt (tab
    /// separated) or .xls file, as the button hands the chosen file to them.
    /// </summary>
    public class EntitySelectImportTests
    {
        /// <summary>
        /// Looks up the private instance method by name, invokes it with the stream, and disposes
        /// the EntitySelect afterwards.
        /// </summary>
        private static List<string> Import(string loader, Stream file)
        {
            using (EntitySelect select = new EntitySelect())
            {
                MethodInfo method = typeof(EntitySelect).GetMethod(loader, BindingFlags.Instance | BindingFlags.NonPublic);
                return (List<string>)method.Invoke(select, new object[] { file });
            }
        }

        [Fact]
        public void ImportsTheFirstColumnOfATextFile()
        {
            // The blank line gives no key, the quotes around E02 are removed, and a line with no
            // tab still gives its key.
            byte[] text = Encoding.Default.GetBytes("E01\tHead office\r\n\r\n\"E02\"\tBranch\r\nE03\r\n");
            Assert.Equal(new[] { "E01", "E02", "E03" }, Import("LoadFromTxt", new MemoryStream(text)));
        }

        [Fact]
        public void ImportsTextAndNumberKeysOfAnExcelSheet()
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("keys");
            sheet.CreateRow(0).CreateCell(0).SetCellValue(" E01 ");
            sheet.CreateRow(1).CreateCell(1).SetCellValue("no key in the first column");
            sheet.CreateRow(2).CreateCell(0).SetCellValue(1002);
            sheet.CreateRow(3).CreateCell(0).SetCellValue(true);
            MemoryStream file = new MemoryStream();
            book.Write(file);

            // The text is trimmed and the number becomes "1002". The row with an empty first
            // column and the boolean row give nothing.
            Assert.Equal(new[] { "E01", "1002" }, Import("LoadFromExcel", new MemoryStream(file.ToArray())));
        }
    }
}
