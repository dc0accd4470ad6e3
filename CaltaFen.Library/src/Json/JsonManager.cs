/*
 * Serializes and deserializes objects with one of three JSON libraries, Json.NET,
 * JavaScriptSerializer or DataContractJsonSerializer, and times a single call of a chosen one. The
 * two Benchmark methods call the matching Serialize or Deserialize method, discard its result and
 * report the elapsed milliseconds. The serialize benchmark returns them as a string, the
 * deserialize benchmark as a boxed long.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace CaltaFen.Library.Json
{
    /// <summary>
    /// Json处理类：Json.NET、JavaScriptSerializer、DataContractJsonSerializer 三种方式
    /// </summary>
    public class JsonManager : IJsonManager
    {
        public string BenchmarkSerializeMethod(SerializeMethod method, object value)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // A SerializeMethod value with no case here runs nothing, so the time reported is
            // about 0.
            switch (method)
            {
                case SerializeMethod.JsonNet:
                    SerializeJsonNet(value);
                    break;
                case SerializeMethod.JavaScriptSerializer:
                    SerializeWebExtensions(value);
                    break;
                case SerializeMethod.DataContractJsonSerializer:
                    SerializeDataContract(value);
                    break;
            }
            watch.Stop();
            return watch.ElapsedMilliseconds.ToString();
        }

        public object BenchmarkDeserializeMethod<T>(SerializeMethod method, string json)
        {
            Stopwatch watch = Stopwatch.StartNew();
            switch (method)
            {
                case SerializeMethod.JsonNet:
                    DeserializeJsonNet<T>(json);
                    break;
                case SerializeMethod.JavaScriptSerializer:
                    DeserializeWebExtensions<T>(json);
                    break;
                case SerializeMethod.DataContractJsonSerializer:
                    DeserializeDataContract<T>(json);
                    break;
            }
            watch.Stop();
            // Only whole milliseconds are counted, so a call faster than one millisecond reports
            // 0.
            return watch.ElapsedMilliseconds;
        }

        public string SerializeJsonNet(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public object DeserializeJsonNet<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public string SerializeWebExtensions(object value)
        {
            return new JavaScriptSerializer().Serialize(value);
        }

        public object DeserializeWebExtensions<T>(string json)
        {
            return new JavaScriptSerializer().Deserialize<T>(json);
        }

        public string SerializeDataContract(object value)
        {
            // The serializer is built for the runtime type of value, so value must not be null,
            // and that type must be one DataContractJsonSerializer can write.
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(value.GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream holds UTF-8 bytes and is decoded as UTF-8; DeserializeDataContract
                // encodes its input the same way before reading.
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        public object DeserializeDataContract<T>(string json)
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return serializer.ReadObject(stream);
            }
        }
    }
}
