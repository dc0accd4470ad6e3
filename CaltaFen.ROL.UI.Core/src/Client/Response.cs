/*
 * Serializable engine reply. It has the same Id, Domains and UserData fields as Request and adds a
 * numeric and a text status, result expressions and a SessionId.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Core.Client
{
    /// <summary>
    /// 引擎响应
    /// </summary>
    [System.Serializable]
    public class Response
    {
        public string Id { get; set; }

        public int StatusCode { get; set; }

        public string Status { get; set; }

        public string Expressions { get; set; }

        public Domain[] Domains { get; set; }

        public Dictionary<string, object> UserData { get; set; }

        /// <summary>
        /// 会话ID，改变后引起浏览器当前会话变化。
        /// </summary>
        public string SessionId { get; set; }
    }
}
