/*
 * Provides an abstract tree model bound to IWebTreeProvider, and DefaultWebTree, a concrete
 * Model-marked version that adds only a named, scoped constructor.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public abstract class WebTree : Model<IWebTreeProvider>, IWebTree
    {
        protected WebTree()
        {

        }

        protected WebTree(string name, ScopeCode scope)
            : base(name, scope)
        {
        }
    }

    [Model]
    public class DefaultWebTree : WebTree
    {
        public DefaultWebTree(string name, ScopeCode scope)
            : base(name, scope)
        {
        }
    }


}
