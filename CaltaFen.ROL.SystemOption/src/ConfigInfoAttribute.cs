using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Reflection;
using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 配置信息属性类
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ConfigInfoAttribute : Attribute
    {
        /// <summary>
        /// 配置代码，唯一标识
        /// </summary>
        public string ConfigCode { set; get; }
        /// <summary>
        /// 名称
        /// </summary>
        public string ConfigName { set; get; }
        /// <summary>
        /// 所属模块
        /// </summary>
        public string Module { set; get; }
        /// <summary>
        /// 编辑模式
        /// </summary>
        public ConfigInfoEditMode EditMode { set; get; }
        /// <summary>
        /// 默认值
        /// </summary>
        public object DefaultValue { set; get; }

        /// <summary>
        /// 备用配置
        /// </summary>
        public object ConfigInfo { get; set; }

        /// <summary>
        /// Kept as a list so the ListItem setter copies the caller's array instead of keeping it.
        /// </summary>
        private List<string> _listitem = new List<string>();
        /// <summary>
        /// 列表项
        /// 编辑模式为List时使用
        /// </summary>
        public string[] ListItem
        {
            // Returns a new array on each read, so changing the result does not change the stored
            // items.
            get
            {
                return _listitem.ToArray();
            }
            set
            {
                _listitem.Clear();
                // A null value throws here, after the list has already been cleared.
                _listitem.AddRange(value);
            }
        }
        /// <summary>
        /// 配置显示时的排序
        /// </summary>
        public int Order { set; get; }
        /// <summary>
        /// 属性所属类型
        /// </summary>
        public Type AttributeType { set; get; }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="configCode">代码</param>
        /// <param name="configName">名称</param>
        /// <param name="configModule">模块</param>
        /// <param name="defaultValue">默认值</param>
        /// <param name="order">排序</param>
        public ConfigInfoAttribute(string configCode, string configName, string configModule, object defaultValue, int order)
        {
            // Code, name and module are required when the attribute is declared; the default value
            // may be null.
            if (string.IsNullOrEmpty(configCode) || string.IsNullOrEmpty(configName) || string.IsNullOrEmpty(configModule))
            {
                throw new Exception("配置信息的代码、名称、所在模块不能为空。");
            }
            ConfigCode = configCode;
            ConfigName = configName;
            Module = configModule;
            DefaultValue = defaultValue;
            Order = order;
        }

        /// <summary>
        /// 构造函数 用于从xml文件中读取数据
        /// </summary>
        public ConfigInfoAttribute() { }
    }
}
