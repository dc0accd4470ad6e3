/*
 * Describes one property of a provider: inherited Id and Name, a type name, and PropertyCode flags
 * for reading and writing.
 */
namespace CaltaFen.ROL.UI.Core.Defines
{
    [System.Serializable]
    public class PropertyDefine : Define
    {

        /// <summary>
        /// 类型全名
        /// </summary>
        public string Type { get; set; }


        /// <summary>
        /// 属性代码
        /// </summary>
        public PropertyCode PropertyCode { get; set; }
    }
}
