/*
 * Declares an abstract panel container model over IWebPanelContainerProvider whose constructors
 * only forward name and scope.
 */
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// 面板容器
    /// </summary>
    public abstract class WebPanelContainer :Model<IWebPanelContainerProvider>, IWebPanelContainer
    {
        protected WebPanelContainer() { }
        protected WebPanelContainer(string name, ScopeCode scope) : base(name, scope) { }
    }
}
