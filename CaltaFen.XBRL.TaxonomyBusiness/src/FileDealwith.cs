/*
 * Renames the DTS's point file and the files under it, then optionally sets its prefix and target
 * namespace, returning the same DTS.
 */
using System;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class FileDealwith
    {
        /// <summary>
        /// 修改文件名称
        /// </summary>
        /// <returns></returns>
        public static DTS ModifyFile(DTS dts, string perfix, string nSpace, string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                // The old base name is taken before renaming, e.g. "abc.xsd" gives "abc". With
                // fileName "def", a file "abc_lab.xml" under it becomes "def_lab.xml".
                string oldFileName = dts.FileManager.PointFile.FileName.Replace(".xsd", "");
                dts.FileManager.UpdateFileName(dts.FileManager.PointFile, fileName + ".xsd");
                foreach (XBRLFile file in dts.FileManager.PointFile.XMLNodes)
                {
                    dts.FileManager.UpdateFileName(file, file.FileName.Replace(oldFileName, fileName));
                }
            }

            // Prefix and namespace are applied only when both are given.
            if (!string.IsNullOrEmpty(perfix) && !string.IsNullOrEmpty(nSpace))
            {
                dts.FileManager.PointFile.AddPrefixAndNamespace(perfix, nSpace);
                dts.FileManager.PointFile.SetTargetNamespace(nSpace);
            }

            return dts;
        }
    }
}
