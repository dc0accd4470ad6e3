/*
 * Describes one row of a web list: its name, HTML content, tag string and tooltip, on top of
 * DataItem. Each constructor chains to the previous one and sets one more field.
 */
namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// WebListItem列格式如下：
    /// 1）Gid:
    ///   标识一行，作为key，在处理消息的时候会用到。
    /// 2）Html:
    ///   当此项是由客服端显示到浏览器上时此项为要执行的程序脚本，当此项是服务器要
    ///   求客服端添加或修改的项时，此项为客户端将要添加的项的Caption.
    /// 3）tag:
    ///   表明此行的数据类型，由程序员自由设定。由其判断串中格式，若空，则不让分割。
    /// </summary>
    public class WebListItem : CaltaFen.ROL.UI.Controls.Data.DataItem
    {
        public string Name { get; set; }
        public string Html { get; set; }
        /// <summary>
        /// 该属性字符窜多个值标签格式，分割符是";"
        /// 1）cmd=?       指定单击此行时要触发的命令
        /// 2）append="?"  指定单击此行时要追加的行集合，服务器端再次返回WebListProvider
        ///                时WebListProvider的AppendItems字段应该被赋值
        /// 3）ev="?"      指定单击此行时要触发客户端脚本的的的名称。
        /// </summary>
        public string Tag { get; set; }
        public string ToolTip { get; set; }

        /// <summary>
        /// Leaves every property null, for use by serializers or object initializers.
        /// </summary>
        public WebListItem() { }

        public WebListItem(string name, string html)
        {
            Name = name;
            Html = html;
        }
        public WebListItem(string name, string html,string tag)
            : this(name,html)
        {
            Tag = tag;
        }

        /// <summary>
        /// The toolTipMode argument is stored as the item's ToolTip.
        /// </summary>
        public WebListItem(string name, string html, string tag,string toolTipMode) : this(name, html,tag)
        {
            ToolTip = toolTipMode;
        }
    }
}
