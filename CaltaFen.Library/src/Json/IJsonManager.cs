using System;

namespace CaltaFen.Library.Json
{
    /// <summary>
    /// Json处理类
    /// </summary>
    public interface IJsonManager
    {
        /// <summary>
        /// 测试序列化方法的性能，单位为毫秒
        /// </summary>
        /// <param name="method">序列化方式</param>
        /// <param name="value">序列化对象值</param>
        /// <returns>序列化所需时长</returns>
        string BenchmarkSerializeMethod(SerializeMethod method, object value);

        /// <summary>
        /// 测试反序列化方法的性能，单位为毫秒
        /// </summary>
        /// <param name="method">反序列化方式</param>
        /// <param name="json">反序列化之前的Json</param>
        /// <returns>反序列化所需时长</returns>
        object BenchmarkDeserializeMethod<T>(SerializeMethod method, string json);

        /// <summary>
        /// JSon.Net处理方式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string SerializeJsonNet(object value) ;

        /// <summary>
        /// JSon.Net处理方式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        Object DeserializeJsonNet<T>(string json) ;

        /// <summary>
        /// JavaScriptSerializer处理方式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string SerializeWebExtensions(object value) ;

        /// <summary>
        /// JavaScriptSerializer处理方式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        Object DeserializeWebExtensions<T>(string json) ;

        /// <summary>
        /// DataContractJsonSerializer处理方式
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string SerializeDataContract(object value) ;

        /// <summary>
        /// DataContractJsonSerializer处理方式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json"></param>
        /// <returns></returns>
        Object DeserializeDataContract<T>(string json) ;
    }
}
