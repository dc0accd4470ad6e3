/*
 * Holds engine settings: an AppSettings collection, a library path, six service URLs and a list of
 * channel configurations. Setting Url fills all six URLs from one base by appending a fixed
 * endpoint name to each. ChannelConfig keeps every option as a string in one attribute dictionary,
 * seeded by name/value pairs in its constructor. Its typed properties parse on read and format on
 * write.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Configure;

namespace CaltaFen.ROL.UI.Core.Engine
{
    public class EngineConfig
    {
        /// <summary>
        /// Created empty here and never replaced, so callers fill the instance that the AppSettings
        /// property returns.
        /// </summary>
        private AppSettings _appSettings;

        public EngineConfig()
        {
            _appSettings = new AppSettings();
            Channels = new List<ChannelConfig>();
        }



        public AppSettings AppSettings
        {
            get { return _appSettings; }
        }


        public string LibPath { get; set; }

        public string AppServerUrl { get; set; }

        public string SessionServerUrl { get; set; }

        public string DefineServerUrl { get; set; }

        public string EntityServerUrl { get; set; }

        /// <summary>
        /// 授权服务URL
        /// </summary>
        public string AuthServerUrl { get; set; }


        public string EngineServerUrl { get; set; }


        /// <summary>
        /// Write-only. A base value V sets AppServerUrl to V + "/AppServer.rem" and
        /// SessionServerUrl to V + "/SessionServer.rem"; the Define, Entity, Auth and Engine URLs
        /// follow the same pattern. A null or empty value leaves all six unchanged.
        /// </summary>
        public string Url
        {
            set
            {
                if(!String.IsNullOrEmpty(value))
                {
                    AppServerUrl = value + "/AppServer.rem";
                    SessionServerUrl = value + "/SessionServer.rem";
                DefineServerUrl = value + "/DefineServer.rem";
                EntityServerUrl = value + "/EntityServer.rem";
                AuthServerUrl = value + "/AuthServer.rem";
                EngineServerUrl = value + "/EngineServer.rem";
                }
        }
    }

        /// <summary>
        /// Starts as an empty list from the constructor; with the setter private, callers add to
        /// this list rather than replace it.
        /// </summary>
        public IList<ChannelConfig> Channels
        {
            get; private set;
        }
    }

    public class ChannelConfig
    {
        private readonly IDictionary<string, string> _attributes;

        /// <summary>
        /// Reads alternating names and values: ("port", "8085", "timeout", "60") stores port "8085"
        /// and timeout "60". An odd last item is ignored, a repeated name keeps its last value, and
        /// a null array gives no attributes.
        /// </summary>
        public ChannelConfig(params string[] attributes)
        {
            _attributes = new Dictionary<string, string>();
            if(attributes != null)
            {
                for (int i = 0; i + 1 < attributes.Length; i += 2)
                {
                    _attributes[attributes[i]] = attributes[i + 1];
                }
            }
        }

        /// <summary>
        /// Stored outside the attribute dictionary, so Attributes does not include it.
        /// </summary>
        public ProviderFormatter Formatter { get; set; }

        public IDictionary<string, string> Attributes
        {
            get { return _attributes; }
        }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public string Ref
        {
            // A missing key reads as null; Type, MachineName and ThreadDispose behave the same
            // way.
            get
            {
                string value;
                _attributes.TryGetValue("ref", out value);
                return value;
            }
            set
            {
                _attributes["ref"] = value;
            }
        }

        public string Type
        {
            get
            {
                string value;
                _attributes.TryGetValue("type", out value);
                return value;
            }
            set
            {
                _attributes["type"] = value;
            }
        }

        public string MachineName
        {
            get
            {
                string value;
                _attributes.TryGetValue("machineName", out value);
                return value;
            }
            set
            {
                _attributes["machineName"] = value;
            }
        }

        public bool UseIpAddress
        {
            get
            {
                string value;
                _attributes.TryGetValue("useIpAddress", out value);
                // A missing or empty value reads as false. Otherwise bool.Parse accepts "true" or
                // "false" in any letter case and throws FormatException on anything else, such as
                // "1".
                return !string.IsNullOrEmpty(value) && bool.Parse(value);
            }
            set
            {
                _attributes["useIpAddress"] = value ? "true" : "false";
            }
        }

        public int Port
        {
            get
            {
                string value;
                _attributes.TryGetValue("port", out value);
                // A missing or empty value reads as 0; a value that is not an integer makes
                // int.Parse throw.
                if(!String.IsNullOrEmpty(value))
                {
                    return int.Parse(value);
                }
                
                return default(int);
            }
            set
            {
                _attributes["port"] = value.ToString();
            }
        }

        /// <summary>
        /// 多线程执行回收状态，取值: 表达式回收表达式中执行前声明的域, 域回收域中执行前声明的模型
        /// </summary>
        public string ThreadDispose
        {
            get
            {
                string value;
                _attributes.TryGetValue("threadDispose", out value);
                return value;
            }
            set
            {
                _attributes["threadDispose"] = value;
            }
        }

        public int Timeout
        {
            get
            {
                string value;
                _attributes.TryGetValue("timeout", out value);
                if (!String.IsNullOrEmpty(value))
                {
                    return int.Parse(value);
                }

                // A missing or empty value reads as 120.
                return 120;
            }
            set
            {
                _attributes["timeout"] = value.ToString();
            }
        }
    }
}
