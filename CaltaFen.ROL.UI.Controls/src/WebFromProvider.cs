/*
 * Form provider with a command name and its arguments, both marked
 * ModelProperty(PropertyCode.ClientSet).
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebFromProvider : IWebFormProvider
    {

        [ModelProperty(PropertyCode.ClientSet)]//客户端只允许设置
        public string CommandName { get; set; }

        [ModelProperty(PropertyCode.ClientSet)]//客户端只允许设置
        public string CommandArgs { get; set; }
    }
}
