/*
 * Holds the settings used when parsing XBRL files. The constructor fills in defaults: the resource
 * folder under AppPath, the default language, the standard XBRL 2.1 label and link roles, and
 * "scenario" as the hypercube context element. Callers can then override any property. The class
 * can be serialized, except for the file-access delegate.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CaltaFen.XBRL.TaxonomyService
{
    /// <summary>
    /// 
    /// 关于部份配置项的说明如下：
    /// 
    /// XMLPath	XBRL配置文件的父目录
    /// Lang	为解析XBRL文件提供的主要语言(简体中文-zh-cn, 繁体中文-zh-tw, 英文-en, 日文-ja, 葡萄牙文-pt, 韩文-ko, 印度尼西亚-id, 泰国-th...)
    /// </summary>
    [Serializable]
    public class Config : IConfig
    {
        /// <summary>
        /// 引用类库时，需设置此属性
        /// </summary>
        public static string AppPath { get; set; }
        /// <summary>
        /// Serialization skips the delegate, so a deserialized Config has a null GetFilePath until
        /// the caller assigns it again.
        /// </summary>
        [NonSerialized]
        private GetFileDelegate _getFilePath;
        public string XMLPath { get; set; }
        
        /// <summary>
        /// 委托用户提供文件存取方法的方式取得文件
        /// </summary>
        public GetFileDelegate GetFilePath
        {
            get { return _getFilePath; }
            set { _getFilePath = value; }
        }

        /// <summary>
        /// Label链接解析完成后，是否释放对其它XSD的引用
        /// </summary>
        public bool ExtractComplete { get; set; }
        public string Lang { get; set; }
        public string PrefLabel { get; set; }
        public string LabelLinkRole { get; set; }
        public string ArellePath { get; set; }
        public string DefaultHyperCubeContextElement { get; set; }
        public bool IsCleanFile { get; set; }
        public bool IsShowDefinition { get; set; }

        /// <summary>
        /// 是否合并链接
        /// </summary>
        public bool IsMergerLink { get; set; }

        /// <summary>
        /// 文本块Item是否做为主项
        /// </summary>
        public bool TextBlockItemAsPrimaryItem { get; set; }

        /// <summary>
        /// Stays at the enum's default value unless the caller sets it; the constructor leaves it
        /// alone.
        /// </summary>
        public TaxonomyType TaxType { get; set; }

        /// <summary>
        /// 其他属性，由用户决定如何解析
        /// </summary>
        public Dictionary<string, bool> OtherAttr { get { return _otherAttr; } }
        //构造时初始化此对象
        private Dictionary<string, bool> _otherAttr = new Dictionary<string, bool>();

        public Config()
        {
            // AppPath must be set before any Config is built, because Path.Combine throws when an
            // argument is null.
            XMLPath = Path.Combine(AppPath, "Resource");
            Lang = CommonConst.GetDefaultLang();
            // The standard XBRL 2.1 role for an element's plain label.
            PrefLabel = "http://www.xbrl.org/2003/role/label";
            // The standard XBRL 2.1 role for an extended link.
            LabelLinkRole = "http://www.xbrl.org/2003/role/link";
            IsCleanFile = true;
            // In XBRL Dimensions a hypercube's context element is either "segment" or "scenario".
            DefaultHyperCubeContextElement = "scenario";
            IsShowDefinition = false;
            ExtractComplete = false;
            IsMergerLink = false;
            TextBlockItemAsPrimaryItem = false;
        }
    }
}
