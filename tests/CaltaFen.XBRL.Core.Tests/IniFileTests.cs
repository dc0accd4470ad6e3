/*
 * Round-trips INI edits: IniFileWriter changes a file on disk and IniFileReader reads it back.
 * Editing a key must keep its section's other keys, erasing a section must drop it with its keys,
 * and writing to an unknown section must add that section at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CaltaFen.XBRL.Core.Common;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    public class IniFileTests : IDisposable
    {
        private readonly string _dir = TestFiles.NewDir();

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void WriterEditsAnExistingFileThatTheReaderReadsBack()
        {
            string path = Path.Combine(_dir, "map.ini");
            // Written in Encoding.Default, which the writer and reader are expected to read.
            File.WriteAllText(path, "[A]\nx=1\ny=2\n[B]\nz=3\n[D]\nv=5\n", Encoding.Default);

            // The reader opens the file only after this using block disposes the writer, so the
            // edits must be on disk by then.
            using (var writer = new IniFileWriter(path))
            {
                writer.WriteString("A", "x", "10");
                writer.WriteString("C", "w", "4");
                writer.EraseSection("B");
            }

            using (var reader = new IniFileReader(path))
            {
                // B is gone, D keeps its place, and the new section C comes last: A, D, C.
                Assert.Equal(new[] { "A", "D", "C" }, reader.ReadAllSecionNames().ToArray());
                Assert.Equal("10", reader.ReadString("A", "x", null));
                Assert.Equal("2", reader.ReadString("A", "y", null));
                Assert.Equal("5", reader.ReadString("D", "v", null));
                // The default argument is what comes back when the section no longer exists.
                Assert.Equal("none", reader.ReadString("B", "z", "none"));
                var section = Assert.Single(reader.ReadSection("C"));
                Assert.Equal("w", section.Key);
                Assert.Equal("4", section.Value);
            }
        }
    }
}
