namespace CaltaFen.ROL.UI.Controls
{
    public class WebListProvider : IWebListProvider
    {
        /// <summary>
        /// 程序设定的文字
        /// </summary>
        public string AlertMessage { get; set; }
        /// <summary>
        /// 从服务器端PostBack回的Items，回填后马上把PostBackItems清空
        /// 因为此时不是真正的程序数据。
        /// </summary>
        public bool IsPostBackItems { get; set; }
        /// <summary>
        /// 用户输入的文字，用于自动填充
        /// </summary>
        public string CurrentText { get; set; }
        /// <summary>
        /// 被选中的项的键，可能有多个值
        /// </summary>
        public string[] SelectedKeys { get; set; }
        /// <summary>
        /// 被选中的项
        /// </summary>
        public WebListItem[] SelectedItems { get; set; }
        /// <summary>
        /// 当前可供选择的项
        /// </summary>
        public WebListItem[] Items { get; set; }
        /// <summary>
        /// 当用户点击了PostBackItems中的消息时服务器端会PostBackItems把选中的项传递回客服端。
        /// </summary>
        public WebListItem[] PostBackItems { get; set; }
        /// <summary>
        /// 客户端动态要求添加项集合。当服务器端收到此项后把需要添加的数据放入这里，客服端收到
        /// 后马上就添加到Items，然后把AppendItems设成null
        /// </summary>
        public WebListItem[] AppendItems { get; set; }
        /// <summary>
        /// 主要用于事件出发后传回要执行的命令。
        /// </summary>
        public string CommandName { get; set; }
        /// <summary>
        /// 与数据层相关的命令附属参数
        /// </summary>
        public string CommandItemKey { get; set; }
        /// <summary>
        /// Any extra value the page attaches; its meaning lies with the caller.
        /// </summary>
        public object Tag { get; set; }
    }
}
