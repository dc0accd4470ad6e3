/*
 * Url is read once from appSettings and normalised by its setter. Call builds the request address
 * from it, writes the values with BinaryFormatter and reads back a dictionary the same way. An
 * HTTP error that carries a response becomes a ModelActionException holding the response body. Any
 * other failure propagates unchanged.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace CaltaFen.ROL.UI.Window.Core
{
    /// <summary>
    /// 服务端模型的调用：把绑定的值 POST 到 {ModelServiceUrl}{模型类型}/{动作}，
    /// 取回模型执行后的值。地址取自 appSettings 的 ModelServiceUrl，缺省为本机。
    /// 请求与应答体都是按 BinaryFormatter 序列化的 Dictionary&lt;string, object&gt;；
    /// 模型出错时应答为 500，体为错误文本。
    /// </summary>
    public static class ModelClient
    {
        public const string UrlSetting = "ModelServiceUrl";

        public const string DefaultUrl = "http://localhost:8731/ROLModel/";

        private static string _url;

        /// <summary>
        /// 模型服务地址，以 / 结尾
        /// </summary>
        public static string Url
        {
            get
            {
                if (_url == null)
                {
                    string url = ConfigurationManager.AppSettings[UrlSetting];
                    // Assigning through the property rather than to _url gives the configured
                    // value its trailing slash too.
                    Url = string.IsNullOrEmpty(url) ? DefaultUrl : url;
                }
                return _url;
            }
            // Example: "x" becomes "x/". Setting null makes the next read load the address from
            // configuration again.
            set { _url = value == null ? null : (value.EndsWith("/") ? value : value + "/"); }
        }

        public static Dictionary<string, object> Call(string modelType, string action, Dictionary<string, object> values)
        {
            // modelType and action are appended as given, without escaping.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + modelType + "/" + action);
            request.Method = "POST";
            request.ContentType = "application/octet-stream";
            // With Proxy null, the request goes straight to the service and bypasses any system
            // proxy.
            request.Proxy = null;
            using (Stream body = request.GetRequestStream())
            {
                // The request stream must be closed before GetResponse, so that the body is
                // complete when it is sent.
                new BinaryFormatter().Serialize(body, values);
            }
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream body = response.GetResponseStream())
                {
                    // The cast throws InvalidCastException if the body holds anything other than
                    // this dictionary type.
                    return (Dictionary<string, object>)new BinaryFormatter().Deserialize(body);
                }
            }
            catch (WebException ex)
            {
                // Failures with no HTTP response, such as connection errors, are rethrown as they
                // are, with their stack kept.
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The message begins with modelType/action, and the body is read as UTF-8.
                    throw new ModelActionException(modelType + "/" + action + ": " + reader.ReadToEnd(), ex);
                }
            }
        }
    }

    /// <summary>
    /// 服务端模型执行动作出错
    /// </summary>
    public class ModelActionException : Exception
    {
        public ModelActionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
