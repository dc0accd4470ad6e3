using System;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// WebTableItem列格式如下：
    /// 1）Gid:
    ///      标识一行，作为key，在处理消息的时候会用到。
    /// 2）group:
    ///      当需要分组显示数据时设为一个非空组名。
    /// 3）tag:
    ///      表明此行的数据类型，由程序员自由设定。由其判断串中格式，若空，则不让分割。
    /// 4）第一列0格式如下（该列需要特殊处理，它就是HTML文本）：
    ///     标签名，若为空不对其解释。由程序员自由设定,标签名如下：（标签名不区分大小写）
    ///     名称     格式                          描述
    ///     gid      gid='?'格式                   gid值
    ///     group      group="?"格式                集团名称
    ///     tag      tag="?"格式                   类型
    /// </summary>
    public class WebTableProvider : IWebTableProvider
    {
        /// <summary>
        /// 客户端执行的命令
        /// </summary>
        public string CommandName { get; set; }
        /// <summary>
        /// 服务器端往客服端发送命令时附加的参数
        /// </summary>
        public string CommandArgs { get; set; }
        /// <summary>
        /// 服务器端往客服端发送命令时附加的参数
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 当客户端往服务器端发送消息时此值表明选中的行
        /// </summary>
        public WebTableKey[] SelectedKeys { get; set; }
        /// <summary>
        /// 表格头HTML代码。
        /// </summary>
        public string HeadHtml { get; set; }
        /// <summary>
        /// 表格数据行
        /// </summary>
        public WebTableItem[]  Items { get; set; }
  
    }
}
