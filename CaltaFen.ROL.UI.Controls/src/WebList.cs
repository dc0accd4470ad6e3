/*
 * Declares an abstract list model over IWebListProvider and DefaultWebList, a concrete subclass
 * marked with ModelAttribute that adds only public constructors.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// 列表
    /// </summary>
    public abstract class WebList : Model<IWebListProvider>, IWebList
    {
        protected WebList() { }
        protected WebList(string name, ScopeCode scope) : base(name, scope) { }
    }

    /// <summary>
    /// 默认的列表控件
    /// </summary>
    [ModelAttribute]
    public class DefaultWebList : WebList
    {

        public DefaultWebList() { }
        public DefaultWebList(string name, ScopeCode scope) : base(name, scope) { }
    }


}
