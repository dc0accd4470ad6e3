/*
 * Command-line tool that builds a map file from a taxonomy entry file and, when given an existing
 * map, merges the two before saving. Main checks the arguments, points the taxonomy service at the
 * "xbrl" folder, loads the global configuration and then calls GenerateMap. Progress and errors go
 * to one log writer that is opened on first use and closed when Main exits.
 */
using CaltaFen.XBRL.Core.ConfigurationHelper;
using CaltaFen.XBRL.Core.ReflectHelper;
using System;
using System.IO;

namespace CaltaFen.XBRL.GenerateTaxonomyMap
{
    static class Program
    {
        static StreamWriter _sw = null;
        static string logFileName = string.Empty;
        /// <summary>
        /// Lazily opens the log on first access; logFileName starts empty, so the log goes to
        /// GTaxMapLog.txt in the base directory, and the path-based StreamWriter constructor
        /// overwrites any earlier log.
        /// </summary>
        static StreamWriter StreamWriter
        {
            get
            {
                if (_sw == null)
                {
                    if (string.IsNullOrEmpty(logFileName) || !File.Exists(logFileName))
                        logFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GTaxMapLog.txt");
                    _sw = new StreamWriter(logFileName);
                }
                return _sw;
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Two arguments are required (entry file, output map path); an original map is
                // read only when exactly three are passed, so with four or more it stays empty.
                if (args != null && args.Length < 2)
                {
                    StreamWriter.WriteLine("参数个数小于2！"); return;
                }
                string pointFile = args[0];
                string mapPath = args[1];
                string originalMapPath = string.Empty;
                if (args.Length == 3)
                    originalMapPath = args[2];

                StreamWriter.WriteLine("开始检查参数。。。");
                if (string.IsNullOrEmpty(pointFile) || !File.Exists(pointFile))
                {
                    StreamWriter.WriteLine(string.Format("入口文件【{0}】不存在。", pointFile));
                    return;
                }
                // Only the output's directory must exist; SaveXml writes the file itself.
                if (string.IsNullOrEmpty(mapPath) || !Directory.Exists(Path.GetDirectoryName(mapPath)))
                {
                    StreamWriter.WriteLine(string.Format("路径【{0}】不存在。", Path.GetDirectoryName(mapPath)));
                    return;
                }
                if (!string.IsNullOrEmpty(originalMapPath) && !File.Exists(originalMapPath))
                {
                    StreamWriter.WriteLine(string.Format("原映射文件【{0}】不存在。", originalMapPath));
                    return;
                }

                StreamWriter.WriteLine("处理配置文件。。。");
                // The taxonomy resources (Resource) sit in the "xbrl" folder beside the program.
                TaxonomyService.Config.AppPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xbrl");
                // A failed configuration load ends the run with no message written here.
                bool ok = ConfigurationHelper.Instance.LoadGobalConfig();
                if (!ok)
                    return;

                GenerateMap(pointFile, mapPath, originalMapPath);
                StreamWriter.WriteLine(string.Format("【{0}】生成成功。", mapPath));
            }
            catch (Exception ex)
            {
                StreamWriter.WriteLine(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early returns; because the property opens
                // lazily, this also creates the log if nothing was written.
                StreamWriter.Close();
            }
        }

        private static void GenerateMap(string pointFile, string mapPath, string originalMapPath)
        {
            try
            {
                ReflectDocHelper rd = new ReflectDocHelper();
                StreamWriter.WriteLine(string.Format("【{0}】解析分类标准。。。", pointFile));
                // Parses the entry file into the new map content that both branches save.
                ReflectContent newContent = rd.Init(pointFile);
                // With an existing map, the new content is compared against it and the merged
                // result in newContent is saved; otherwise the reader saves its own state.
                if (!string.IsNullOrEmpty(originalMapPath))
                {
                    StreamWriter.WriteLine(string.Format("【{0}】加载原映射文件。。。", originalMapPath));
                    ReflectContent originalContent = rd.LoadRefInfo(originalMapPath);

                    StreamWriter.WriteLine(string.Format("【{0}】- 【{1}】比较合并映射文件。。。", originalMapPath, mapPath));
                    rd.CompareReflect(newContent, originalContent);

                    StreamWriter.WriteLine(string.Format("【{0}】保存映射文件。。。", mapPath));
                    rd.SaveXml(mapPath, newContent);
                }
                else
                {
                    StreamWriter.WriteLine(string.Format("【{0}】保存映射文件。。。", mapPath));
                    rd.SaveXml(mapPath);
                }
            }
            catch (Exception ex)
            {
                StreamWriter.WriteLine(ex.Message);
                // Rethrows after logging, so Main's catch writes the same message a second time
                // and skips the success line.
                throw;
            }
        }

    }
}
