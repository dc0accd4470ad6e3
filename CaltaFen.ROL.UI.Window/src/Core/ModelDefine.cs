/*
 * Describes the models a control hosts and finds them by name.
 */
using System.Collections.Generic;
using CaltaFen.ROL.UI.Window.DataBind;

namespace CaltaFen.ROL.UI.Window.Core
{
    /// <summary>
    /// 模型状态
    /// </summary>
    public enum ModelStateCode
    {
        None = 0,
        Default = 1,
        Normal = 2,
        Stable = 3,
        未提交 = 4,
    }

    /// <summary>
    /// 控件上的一个模型：Name 为控件内的模型名（Action 的前半），ModelType 为服务端按名找到的模型类，
    /// Provider 为其属性绑定。
    /// </summary>
    public class ModelDefine
    {
        public string Name { get; set; }

        public string ModelType { get; set; }

        public ProviderSource Provider { get; set; }

        public string ProviderType { get; set; }

        public string[] References { get; set; }

        /// <summary>
        /// A new ModelDefine starts in State None (0).
        /// </summary>
        public ModelStateCode State { get; set; }

        public bool IsPostBack { get; set; }
    }

    /// <summary>
    /// 控件的模型集合
    /// </summary>
    public class ModelDefineCollection : List<ModelDefine>
    {
        /// <summary>
        /// Delegates to List.Find and returns the first model whose Name matches exactly (ordinal,
        /// case-sensitive), or null.
        /// </summary>
        public ModelDefine Find(string name)
        {
            return Find(m => m.Name == name);
        }
    }
}
