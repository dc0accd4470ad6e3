/*
 * Checks that ZipUnZipManager.UnZip restores a zipped folder tree, subfolders included, under a
 * target folder, using a random temp root that is removed afterwards.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Miletra.Common;
using Xunit;

namespace com.miletra.Tests
{
    public class ZipUnZipManagerTests
    {
        [Fact]
        public void ExtractsZipIntoFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string source = Path.Combine(root, "src");
            string target = Path.Combine(root, "out");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            try
            {
                File.WriteAllText(Path.Combine(source, "sub", "a.xml"), "<a/>");
                string zip = Path.Combine(root, "data.zip");
                // With recurse true, the sub folder is packed with its relative path, which UnZip
                // must recreate.
                new FastZip().CreateZip(zip, source, true, null);

                ZipUnZipManager.UnZip(zip, target);

                Assert.Equal("<a/>", File.ReadAllText(Path.Combine(target, "sub", "a.xml")));
            }
            finally
            {
                // The delete sits in finally, so the temp tree is removed even when an assertion
                // fails.
                Directory.Delete(root, true);
            }
        }
    }
}
