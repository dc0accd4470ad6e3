namespace CaltaFen.Library.Json
{
    /// <summary>
    /// Json的方式，
    /// 序列化一般分为两步：1序列化为JSON格式；2将JSON字符串输出到HTTP响应流。
    /// 反序列化则是输入到Http输入流【直接在后台使用功能则可以直接用JSON串】；
    /// 生成JSON格式对象【有一些限制】；
    /// JSON格式对象生成.NET对象。
    /// </summary>
    public enum SerializeMethod
    {
        /// <summary>
        /// JavaScriptSerializer类
        /// </summary>
        JavaScriptSerializer = 4,

        /// <summary>
        /// 第三方处理包
        /// </summary>
        JsonNet = 5,

        /// <summary>
        /// DataContractJsonSerializer类
        /// </summary>
        DataContractJsonSerializer = 6
    }
}
