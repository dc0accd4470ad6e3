/*
 * Serializable request to the engine. It carries an Id, a Type, the HTTP method, user data and the
 * client domains involved. Two constants are defined for Type: "dataitem" and "action".
 */
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;

namespace CaltaFen.ROL.UI.Core.Client
{
    /// <summary>
    /// 表达成引擎请求
    /// </summary>
    [System.Serializable]
    public class Request
    {
        /// <summary>
        /// 数据项类型
        /// </summary>
        public const string TypeDataItem = "dataitem";

        /// <summary>
        /// 动作类型
        /// </summary>
        public const string TypeAction = "action";

        public string Id { get; set; }

        public string Type { get; set; }

        public string HttpMethod { get; set; }



        public Dictionary<string, object> UserData { get; set; }

        public Domain[] Domains { get; set; }
    }
}
