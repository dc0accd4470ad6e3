using System;
using System.Linq;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

namespace CaltaFen.ROL.SystemOption
{
    public class Common
    {
        /// <summary>
        /// 序列化一个对象
        /// </summary>
        /// <param name="obj">要输入序列化的对象</param>
        /// <returns></returns>
        public static byte[] SerializeObject(object obj)
        {
            // A null object yields null rather than an empty array, and DeserializeObject maps
            // null back to null, so the pair round-trips null.
            if (obj == null)
            {
                return null;
            }
            MemoryStream memory = new MemoryStream();
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(memory, obj);
            // Serialize leaves the stream at its end, so the position is rewound before the whole
            // buffer is copied out.
            memory.Position = 0;
            var read = new byte[memory.Length];
            memory.Read(read, 0, read.Length);
            memory.Close();
            return read;
        }

        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <param name="bytes">desirialize from bytes</param>
        /// <returns></returns>
        public static object DeserializeObject(byte[] bytes)
        {
            object obj = null;
            if (bytes == null)
            {
                return obj;
            }

            var ms = new MemoryStream(bytes) { Position = 0 };
            var br = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            obj = br.Deserialize(ms);
            ms.Close();

            return obj;
        }


        /// <summary>
        /// Decrypts in memory only and returns the document; the file on disk stays encrypted. It
        /// needs the same key container and key name that EncryptXml uses.
        /// </summary>
        public static XmlDocument DecryptXml(string filePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(filePath);
            EncryptedXml xmlEncryption = new EncryptedXml(xmlDoc);
            CspParameters cspParams1 = new CspParameters();
            cspParams1.KeyContainerName = KcName;
            var key=new RSACryptoServiceProvider(cspParams1);
            // The name must match the KeyInfoName written by EncryptXml, or DecryptDocument cannot
            // find the RSA key for the encrypted session key.
            xmlEncryption.AddKeyNameMapping(KeyName, key);
            xmlEncryption.DecryptDocument();
            return xmlDoc;
        }
        /// <summary>
        /// 加密文档
        /// </summary>
        /// <param name="filePath"></param>
        public static void EncryptXml(string filePath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(filePath);
            CspParameters cspParams = new CspParameters();
            cspParams.KeyContainerName = KcName;
            RSACryptoServiceProvider key = new RSACryptoServiceProvider(cspParams);
            XmlElement element = xmlDoc.DocumentElement;
            if (element == null)
            {
                throw new XmlException("The specified element was not found");
            }

            RijndaelManaged sessionKey = null;
            try
            {
                // Create a new Rijndael key.
                var cryptoElement = new RijndaelManaged();
                // 256-bit key to match the AES-256 algorithm URI declared on the EncryptedData
                // element.
                cryptoElement.KeySize = 256;
                sessionKey = cryptoElement;


                // Encrypt the document element.
                EncryptedXml xmlEncryption = new EncryptedXml();
                byte[] encryptedElement =
                    xmlEncryption.EncryptData(element, sessionKey, false);

                // Create an EncryptedData object and populate it.
                EncryptedData edElement = new EncryptedData();
                edElement.Type = EncryptedXml.XmlEncElementUrl;
                // This Id and the DataReference Uri "#EncryptedElement1" must stay in step; the
                // reference uses the Id with a leading '#'.
                edElement.Id = "EncryptedElement1";
                // Create an EncryptionMethod element so that the 
                // receiver knows which algorithm to use for decryption.
                edElement.EncryptionMethod =
                    new EncryptionMethod(EncryptedXml.XmlEncAES256Url);

                // Encrypt the session key and add it to an EncryptedKey element.
                EncryptedKey ek = new EncryptedKey();

                // The session key is wrapped with the RSA key from the named container; false
                // selects PKCS#1 v1.5 padding, matching the RSA15 URI set below.
                byte[] encryptedKey =
                    EncryptedXml.EncryptKey(sessionKey.Key, key, false);

                ek.CipherData = new CipherData(encryptedKey);

                ek.EncryptionMethod =
                    new EncryptionMethod(EncryptedXml.XmlEncRSA15Url);

                // Create a DataReference element that points to the encrypted data.
                DataReference dRef = new DataReference();
                dRef.Uri = "#EncryptedElement1";
                ek.AddReference(dRef);

                // Set the KeyInfo element to specify the
                // name of the RSA key.
                // Create a new KeyInfo element.
                edElement.KeyInfo = new KeyInfo();

                // Create a new KeyInfoName element.
                KeyInfoName kin = new KeyInfoName();

                // Specify a name for the key.
                kin.Value = KeyName;

                // Add the KeyInfoName element to the 
                // EncryptedKey object.
                ek.KeyInfo.AddClause(kin);

                // Add the encrypted key to the 
                // EncryptedData object.

                edElement.KeyInfo.AddClause(new KeyInfoEncryptedKey(ek));

                // Add the encrypted element data to the 
                // EncryptedData object.
                edElement.CipherData.CipherValue = encryptedElement;
                // Replace the element from the original XmlDocument
                // object with the EncryptedData element.
                EncryptedXml.ReplaceElement(element, edElement, false);
              
                // The save happens inside the try, so the session key is cleared even when saving
                // fails.
                xmlDoc.Save(filePath);
            
              
            }
            finally
            {
                // Clear the session key.
                if (sessionKey != null)
                {
                    sessionKey.Clear();
                }
            }
        }

        /// <summary>
        /// Both names are shared by encryption and decryption; changing either one makes files that
        /// were already encrypted unreadable.
        /// </summary>
        private const string KcName = "MILETRA_XML_RSA_KEY";
        private const string KeyName = "rsaKey";
    }
}
