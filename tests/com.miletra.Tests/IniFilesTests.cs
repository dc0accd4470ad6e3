/*
 * Checks the INI readers and writers over a GBK-encoded file, an in-memory stream and a
 * byte-copying stream. The file test writes a temporary file, reads it, changes it and reopens it
 * from disk, so each write must reach the file with no separate save call. The stream tests save
 * to a buffer and read the bytes back.
 */
using System.Collections.Specialized;
using System.IO;
using System.Text;
using CaltaFen.JavaLib.text;
using com.miletra.io;
using com.miletra.io.inifile;
using Xunit;

namespace com.miletra.Tests
{
    public class IniFilesTests
    {
        [Fact]
        public void IniFileIsReadChangedAndSaved()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            try
            {
                // Holds a comment line, spaces around one '=' and non-ASCII keys and values, and
                // the reads below depend on each being handled.
                File.WriteAllText(path, "; units\r\n[Sys_Divisor]\r\n元=1\r\n千元 = 1000\r\n[INFO]\r\nLAN=CN-中文\r\n", Encoding.GetEncoding("GBK"));

                IniFiles ini = new IniFiles(path);
                // The section is named in lower case yet still found. The key written as 千元 = 1000
                // is read with its spaces trimmed.
                Assert.Equal("1000", ini.ReadString("sys_divisor", "千元", null));
                Assert.Equal("none", ini.ReadString("INFO", "missing", "none"));
                NameValueCollection values = new NameValueCollection();
                ini.ReadSectionValues("Sys_Divisor", values);
                // Values come back in file order.
                Assert.Equal(new[] { "1", "1000" }, new[] { values[0], values[1] });

                ini.WriteString("INFO", "LAN", "EN-English");
                // Adds a key in a new section. The reread lists that section last, after the
                // file's sections, and the comment line adds no section.
                ini.WriteString("ROLE-0", "ROLENAME", "r0");

                IniFiles reread = new IniFiles(path);
                Assert.Equal("EN-English", reread.ReadString("INFO", "LAN", null));
                StringCollection sections = new StringCollection();
                reread.ReadSections(sections);
                Assert.Equal(new[] { "Sys_Divisor", "INFO", "ROLE-0" }, ToArray(sections));
                StringCollection keys = new StringCollection();
                reread.ReadSection("Sys_Divisor", keys);
                Assert.Equal(new[] { "元", "千元" }, ToArray(keys));
            }
            finally
            {
                // Removes the temporary file even when an assertion fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void StreamIniSavesWholeBuffer()
        {
            StreamIni ini = new StreamIni(new MemoryStream());
            ini.writeString("general", "count", "2");
            ini.writeString("keys", "0", "资产");
            ReadWriteStream saved = new ReadWriteStream(new MemoryStream());
            // The whole buffer is saved, and a fresh StreamIni then reads a copy of the saved
            // bytes.
            ini.saveToStream(saved);

            StreamIni back = new StreamIni(new MemoryStream(saved.DataStream.ToArray()));
            Assert.Equal("2", back.readString("general", "count", null));
            Assert.Equal("资产", back.readString("keys", "0", null));
        }

        [Fact]
        public void StreamIniReportsAStreamItCannotReadAndAddsNoKey()
        {
            StreamIni ini = new StreamIni(new MemoryStream());
            ini.writeString("general", "name", "abc");
            ReadWriteStream closed = new ReadWriteStream(new MemoryStream());
            // Closing the underlying stream leaves nothing writeStream can read.
            closed.DataStream.Close();

            Assert.ThrowsAny<System.Exception>(() => ini.writeStream("general", "data", closed));
            // The failed write leaves no data key behind and keeps the key written earlier.
            Assert.True(ini.isNull("general", "data"));
            Assert.Equal("abc", ini.readString("general", "name", null));
        }

        /// <summary>
        /// Copies the items in order, so Assert.Equal can compare the collection with an array
        /// element by element.
        /// </summary>
        private static string[] ToArray(StringCollection c)
        {
            string[] a = new string[c.Count];
            c.CopyTo(a, 0);
            return a;
        }

        [Fact]
        public void CopyingASizeCopiesThatManyBytes()
        {
            MemStream copy = new MemStream();
            // Only the requested 100 of the 3000 source bytes are copied, and the return value is
            // that count.
            Assert.Equal(100, copy.copyFrom(new MemoryStream(new byte[3000]), 100));
            Assert.Equal(100, copy.getSize());

            MemoryStream target = new MemoryStream();
            // Rewinds to the start, from which copyTo reads.
            copy.Position = 0;
            Assert.Equal(10, copy.copyTo(target, 10));
            Assert.Equal(10, target.Length);
        }
    }
}
