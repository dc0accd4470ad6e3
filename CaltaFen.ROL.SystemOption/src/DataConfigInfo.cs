/*
 * Declares settings as static int properties. Each attribute gives a code, name, module, default 3
 * and order 1, and each getter reads the cached value by the same code and module.
 */
using CaltaFen.Nep;

namespace CaltaFen.ROL.SystemOption
{
    public class DataConfigInfo
    {
        /// <summary>
        /// 默认分页-行数
        /// </summary>
        [ConfigInfoAttribute("DefaultCount", "默认行数", "啊啊", 3, 1 )]
        public static int DefaultCount
        {
            get
            {
                // The code and module here must match the attribute exactly, since the key is
                // "DefaultCount|啊啊". With no stored row the cached value is the boxed default 3,
                // which parses back to 3.
                return ConfigInfoManager.GetConfigInfoValue<int>("DefaultCount", "啊啊");
            }
        }
        /// <summary>
        /// 默认分页-行数
        /// </summary>
        [ConfigInfoAttribute("DefaultCount1", "默认行数1", "啊啊", 3, 1)]
        public static int DefaultCount1
        {
            get
            {
                return ConfigInfoManager.GetConfigInfoValue<int>("DefaultCount1", "啊啊");
            }
        }

        /// <summary>
        /// 默认分页-行数
        /// </summary>
        [ConfigInfoAttribute("DefaultCount2", "默认行数2", "啊啊2", 3, 1)]
        public static int DefaultCount2
        {
            get
            {
                return ConfigInfoManager.GetConfigInfoValue<int>("DefaultCount2", "啊啊2");
            }
        }
        /// <summary>
        /// 默认分页-行数
        /// </summary>
        [ConfigInfoAttribute("DefaultCount3", "默认行数3", "啊啊222", 3, 1)]
        public static int DefaultCount3
        {
            get
            {
                return ConfigInfoManager.GetConfigInfoValue<int>("DefaultCount3", "啊啊222");
            }
        }
    }
}
