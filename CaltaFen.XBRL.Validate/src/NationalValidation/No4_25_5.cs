/*
 * Checks extension link roles and their role types in two passes. The first pass indexes every
 * role type by role URI, and each definition, presentation and calculation link whose role has no
 * indexed role type adds a message. The second pass checks each role type whose URI splits into
 * seven parts against the naming pattern "[code] level - topic", where the sixth character of the
 * code chooses the level word. Validate passes only when neither pass added a message.
 */
using System.Collections.Generic;
using System.Linq;
using CaltaFen.XBRL.Core;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    internal class No4_25_5 : IValidate
    {
        private DTS _currentDts;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            #region 实现
            HashSet<string> definitionUriExsit = new HashSet<string>();
            HashSet<string> presentationUriExsit = new HashSet<string>();
            HashSet<string> CalculationUriExsit = new HashSet<string>();
            Dictionary<string,RoleType>roletypeUse=new Dictionary<string, RoleType>();
            foreach (var roleType in _currentDts.RoleTypeList)
            {
                // Dictionary.Add throws if two role types share a role URI, so a duplicate aborts
                // the check instead of being reported.
                roletypeUse.Add(roleType.RoleURI,roleType);
            }
            foreach (DefinitionLink dl  in _currentDts.DefinitionLinkList)
            {
                // Links are checked one by one without merging duplicates, so a missing role type
                // used by three links yields three messages.
                if(!roletypeUse.ContainsKey(dl.Role))
                {
                    Msg.Add(string.Format("定义链接角色“{0}”的角色类型应当包含定义（Definition）元素。",dl.Role));
                }
                if (!definitionUriExsit.Contains(dl.Role))
                {
                    definitionUriExsit.Add(dl.Role);
                }

            }
            foreach (PresentationLink pl in _currentDts.PresentationLinkList)
            {
                if (!roletypeUse.ContainsKey(pl.Role))
                {
                    Msg.Add(string.Format("列报链接角色“{0}”的角色类型应当包含定义（Definition）元素。",pl.Role));

                }
                if (!presentationUriExsit.Contains(pl.Role))
                {
                    presentationUriExsit.Add(pl.Role);
                }
                
                
            }
            foreach (CalculationLink cl in _currentDts.CalculationLinkList)
            {
                if (!roletypeUse.ContainsKey(cl.Role))
                {
                    Msg.Add(string.Format("计算链接角色“{0}”的角色类型应当包含定义（Definition）元素。",cl.Role));
                }
                if (!CalculationUriExsit.Contains(cl.Role))
                {
                    CalculationUriExsit.Add(cl.Role);
                }

            }

            foreach (var roletype in _currentDts.RoleTypeList)
            {
                var cells = roletype.RoleURI.Split(new[] { '/' });
                if (cells.Count() == 7)
                {
                    string isdate = cells[6];
                    // A last URI segment shorter than six characters is reported as a naming
                    // problem.
                    if (cells[6].Length < 6)
                    {
                        Msg.Add(string.Format("角色“{0}”命名不符合“[编码] 财务报告标记层级 - 财务信息主题”规范",roletype.Definition));
                        continue;
                    }
                    string roleCode = cells[6].Substring(0, 6);
                    // The sixth character picks the level word: '1' gives Statements, '2' Notes,
                    // '3' Policies and '4' Details. Any other character requires a literal "#".
                    char hierachy = roleCode[5];
                    string titlePart = roletype.Text.Split(new[] {'-'})[0];
                    // Text without a '-' falls through to the naming message. That message names
                    // the role by Definition, although the check reads Text.
                    if (roletype.Text.Contains('-'))
                    {
                        string compactTitle = titlePart.Replace(" ", "");
                        
                        // Spaces are removed before matching, and the bracket must hold the whole
                        // last segment, not just its first six characters. Example: the segment
                        // "110001" ends in '1', so the Text "[110001] Statements - Balance"
                        // compacts to "[110001]Statements" and passes.
                        if (compactTitle.StartsWith(string.Format("[{0}]{1}", cells[6],
                                                                        hierachy == '1' ?
                                                                        "Statements" :
                                                                        hierachy == '2' ? "Notes" : hierachy == '3' ? "Policies" : hierachy == '4' ? "Details" : "#")))
                        {
                            continue;
                        }
                    }
                    Msg.Add(string.Format("角色“{0}”命名不符合“[编码] 财务报告标记层级 - 财务信息主题”规范",roletype.Definition));
                }
            }

            #endregion
            return Msg.Count == 0;
        }
        /// <summary>
        /// 验证定义
        /// </summary>

        public string Define
        {
            get
            {
                return "企业自定义扩展链接角色的角色类型应当包含定义（Definition）元素，该定义元素命名应当能清晰表示相关财务信息关系的主题，命名格式为{[编码]} {财务报告标记层级} - {财务信息主题}。";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "4.25.5"; }
        }
        #endregion
    }
}
