/*
 * Stores each configuration object as its own XML file, named from a path prefix plus the config
 * code plus ".xml". Insert serializes with DataContractSerializer and then passes the finished
 * file to Common.EncryptXml. Get reads the file back through Common.DecryptXml before
 * deserializing. Update is built from Delete followed by Insert, and puts the old file bytes back
 * if the Insert fails. Every failure is reported by throwing, so a true return only means success.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Text.RegularExpressions;
using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 配置信息dao(基于文件)
    /// </summary>
    public partial class FileConfigInfoDao : IConfigInfoDao
    {
        /// <summary>
        /// Prefix joined to the code by plain string concatenation, with no separator added:
        /// "C:\cfg\" and "abc" give "C:\cfg\abc.xml", while "C:\cfg" gives "C:\cfgabc.xml".
        /// </summary>
        private string FilePath { get; set; }

        public FileConfigInfoDao(string filePath)
        {
            FilePath = filePath;
        }

        /// <summary>
        /// 增加用户配置信息 
        /// </summary>
        public bool InsertConfigInfo<T>(string configCode, T configInfo)
        {
            // A null configCode fails here with NullReferenceException; an empty one passes the
            // length check but fails the pattern below, which needs at least one letter or digit.
            if (configCode.Length > 20) throw new FormatException("configCode超出最大程度。");
            if (!Regex.Match(configCode, @"^[A-Za-z0-9]+$").Success) throw new FormatException("configCode格式错误。");

            string filePath = FilePath + configCode + ".xml";
            // Refuses an existing code, so Insert never overwrites; changing a stored value has to
            // go through UpdateConfigInfo.
            if (File.Exists(filePath))
                throw new Exception("该configCode已存在。");
            else
            {
                using (XmlWriter writer = XmlWriter.Create(filePath))
                {
                    try
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                        serializer.WriteObject(writer, configInfo);
                        // The writer is closed before Common.EncryptXml so the XML is flushed and
                        // the file handle released before that call opens the file by path.
                        writer.Close();
                        Common.EncryptXml(filePath);
                    }
                    catch (Exception)
                    {
                        // Closes the writer first so the half-written file can be deleted; leaving
                        // it would make the next Insert with this code fail the exists check.
                        writer.Close();
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }
                        throw;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 修改用户配置信息
        /// </summary>
        public bool UpdateConfigInfo<T>(string configCode, T configInfo)
        {
            // Delete runs first and throws if the code does not exist, so Update cannot create a
            // new entry. If the insert then fails, the previous file content is written back and
            // the exception is rethrown.
            string filePath = FilePath + configCode + ".xml";
            // When the file is missing, previous stays null, but DeleteConfigInfo throws on the
            // next line, so the restore below never runs with null.
            byte[] previous = File.Exists(filePath) ? File.ReadAllBytes(filePath) : null;
            DeleteConfigInfo(configCode);
            try
            {
                InsertConfigInfo(configCode, configInfo);
            }
            catch (Exception)
            {
                // Writes back the exact bytes read before the delete, so the restored file keeps
                // the form EncryptXml produced and needs no second pass.
                File.WriteAllBytes(filePath, previous);
                throw;
            }

            return true;
        }

        /// <summary>
        /// 删除用户配置信息
        /// </summary>
        public bool DeleteConfigInfo(string configCode)
        {
            // Unlike Insert, no length or pattern check is made on configCode here.
            string filePath = FilePath + configCode + ".xml";
            if (File.Exists(filePath))
                File.Delete(filePath);
            else
                throw new Exception("configCode不存在。");

            return true;
        }

        /// <summary>
        /// 获取用户配置信息
        /// </summary>
        public T GetConfigInfo<T>(string configCode)
        {
            T configInfo = default(T);

            string filePath = FilePath + configCode + ".xml";
            if (File.Exists(filePath))
            {
                // The decrypted document is reloaded through a StringReader; T has to match the
                // type used at insert, otherwise ReadObject rejects the root element with a
                // SerializationException.
                XmlDocument xmlDoc = Common.DecryptXml(filePath);

                using (XmlReader reader = XmlReader.Create(new StringReader(xmlDoc.OuterXml)))
                {
                    DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                    configInfo = (T)serializer.ReadObject(reader);
                    reader.Close();
                }
            }
            else
                throw new Exception("找不到指定对象。");

            return configInfo;
        }
    }
}
