/*
 * Serializable description of one model in a client domain. It holds identity and version,
 * provider data as a name-to-value dictionary, reference names, a postback flag and a State
 * string. Three constants are defined for State: "none", "not found" and "not found provider".
 */
using System;
using System.Collections.Generic;
namespace CaltaFen.ROL.UI.Core.Client
{
    [Serializable]
    public class Model
    {
        public const String StateNone = "none";
        public const String StateNotFound = "not found";
        public const String StateNotFoundProvider = "not found provider";

        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get; set; }

        public String ModelId { get; set; }
        public String ProviderId { get; set; }
        public String Version { get; set; }
        public Dictionary<String, Object> Provider { get; set; }

        public String[] References { get; set; }

        public bool IsPostBack { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public String State { get; set; }
    }
}
