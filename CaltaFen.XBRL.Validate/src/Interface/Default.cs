/*
 * Shared types for the validators: ValidateMsg collects a rule's id, description and messages, and
 * ValidateCase carries the DTS, the instance and an OtherInfo dictionary that validators use to
 * share data across rules. ValidateResult holds a rule's outcome as plain properties. ElementFixer
 * turns a space-separated label into an element name by upper-casing the first letter of each word
 * and joining the words without spaces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.InstanceService;
using System.Text.RegularExpressions;

namespace CaltaFen.XBRL.Validate.Interface
{


    public class ValidateMsg
    {
        public List<MsgItem> Msg
        {
            get;
            private set;
        }
        /// <summary>
        /// Validators return Count == 0, so any added message fails the rule, whatever its MsgType.
        /// </summary>
        public int Count
        {
            get
            {
                return Msg.Count;
            }
        }

        public string Id
        {
            get;
            private set;
        }

        public string Define
        {
            get;
            private set;
        }

        public ValidateMsg()
        {
            this.Msg = new List<MsgItem>();
        }
        public ValidateMsg(string id, string define): this()
        {
            this.Id = id;
            this.Define = define;
        }

        /// <summary>
        /// This overload always records the message as mt_Error.
        /// </summary>
        public void Add(string errorInfo)
        {
            this.Msg.Add(new MsgItem { MsgInfo = errorInfo, MsgType = MsgType.mt_Error });
        }


        /// <summary>
        /// Records a message with a chosen MsgType; it still counts toward Count.
        /// </summary>
        public void Add(MsgType msgType, string msgInfo)
        {
            this.Msg.Add(new MsgItem { MsgInfo = msgInfo, MsgType = msgType });
        }
    }

    public class MsgItem
    {
        /// <summary>
        /// 业务逻辑类别
        /// </summary>
        public MsgType MsgType
        {
            get;
            set;
        }
        /// <summary>
        /// 简述
        /// </summary>
        public string MsgInfo
        {
            get;
            set;
        }
    }

    public class ValidateCase
    {
        public ValidateCase()
        {
            // OtherInfo starts empty for each case; Other_Gzw2 caches its lookups here under fixed
            // keys, so those lookups stay tied to the first instance validated with this case
            // object.
            this.OtherInfo = new Dictionary<string, object>();
        }

        public DTS Dts
        {
            get;
            set;
        }
        public Instance Instance
        {
            get;
            set;
        }

        public Dictionary<string, object> OtherInfo
        {
            get;
            set;
        }
    }

    public class ValidateConst
    {
        public const string Separator = "``";
        public static readonly Regex RegNCNameInvalidatePre = new Regex(@"^[^_A-Za-z]+([_A-Za-z])");
    }
    public class ElementFixer
    {
        /// <summary>
        /// Each non-empty space-separated word has its first letter upper-cased if it is
        /// lower-case, and the words are appended without spaces, so in the ty_Cas branch "net
        /// profit" becomes "NetProfit" before the final pattern is applied.
        /// </summary>
        public static string FixName(IConfig config, string nameStr)
        {
            StringBuilder sb = new StringBuilder();


            nameStr = ValidateConst.RegNCNameInvalidatePre.Replace(nameStr, "");
            if (config.TaxType == TaxonomyType.ty_Cas)
            {
                foreach (string wordStr in nameStr.Split(' '))
                {
                    if (!string.IsNullOrEmpty(wordStr))
                    {
                        int lenneed = 0;
                        bool found = false;
                        foreach (char letter in wordStr)
                        {
                            if (Char.IsLetter(letter))
                            {
                                if (!Char.IsLower(letter))
                                    break;
                                found = true;
                                break;
                            }
                            // lenneed counts the non-letter characters before the first letter and
                            // ends as that letter's index.
                            lenneed += 1;
                        }
                        // A word with no letters, or whose first letter is already upper-case or
                        // has no case, such as a CJK character, is appended unchanged.
                        if (found)
                        {
                            sb.Append(wordStr.Substring(0, lenneed) + wordStr[lenneed].ToString().ToUpper() + wordStr.Substring(lenneed + 1));
                        }
                        else
                        {
                            sb.Append(wordStr);
                        }
                    }
                }
                // The pattern comes from NationalValidRegConst; whatever it matches is removed
                // from the joined name.
                return NationalValidRegConst.RegElementNameInValidCharEn.Replace(sb.ToString(), "");
            }
            else
            {
                // Same word handling as the ty_Cas branch.
                foreach (string wordStr in nameStr.Split(' '))
                {
                    if (!string.IsNullOrEmpty(wordStr))
                    {
                        int lenneed = 0;
                        bool found = false;
                        foreach (char letter in wordStr)
                        {
                            if (Char.IsLetter(letter))
                            {
                                if (!Char.IsLower(letter))
                                    break;
                                found = true;
                                break;
                            }
                            lenneed += 1;
                        }
                        if (found)
                        {
                            sb.Append(wordStr.Substring(0, lenneed) + wordStr[lenneed].ToString().ToUpper() + wordStr.Substring(lenneed + 1));
                        }
                        else
                        {
                            sb.Append(wordStr);
                        }
                    }
                }
                string rexStrCN = "^[_A-Za-z\u00C0-\u00D6\u00D8-\u00F6\u00F8-\u00FF\u0100-\u02FF\u0370-\u037D\u037F-\u1FFF\u200C-\u200D\u2070-\u218F\u2C00-\u2FEF\u3001-\uD7FF\uF900-\uFDCF\uFDF0-\uFFFD][_\\-\\.\\xB7A-Za-z0-9\\xC0-\\xD6\\xD8-\\xF6\\xF8-\\xFF\\u0100-\\u02FF\\u0370-\\u037D\\u037F-\\u1FFF\\u200C-\\u200D\\u2070-\\u218F\\u2C00-\\u2FEF\\u3001-\\uD7FF\\uF900-\\uFDCF\\uFDF0-\\uFFFD\\u0300-\\u036F\\u203F-\\u2040]*$";
                return rexStrCN.Replace(sb.ToString(), "");
            }
        }
    }

    /// <summary>
    /// Plain result holder with no logic; every value is set by whoever builds it.
    /// </summary>
    public class ValidateResult
    {
        /// <summary>
        /// 响应是否成功，错误信息
        /// </summary>
        public string ResultMsg { get; set; }


        /// <summary>
        /// 校验是否通过
        /// </summary>
        public bool Passed { get; set; }

        /// <summary>
        /// 校验发生错误,异常信息
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>
        /// 规则编号(1.01.01)
        /// </summary>
        public string ValidateId { get; set; }

        /// <summary>
        /// 规则説明(支付的款项与其合并关系表中的投资发生额不一致。)
        /// </summary>
        public string Define { get; set; }
    }
}
