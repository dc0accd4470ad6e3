/*
 * Checks the structure of each presentation link according to the level digit in its role URI.
 * When the role splits on '/' into seven parts and its last segment has at least six characters,
 * the sixth character selects a rule. For '2' and '3' the rule constrains the names of root
 * elements and their children, and for '4' it only requires every root locator to resolve to an
 * element. Any other character is not checked. A link that breaks its rule adds one message naming
 * its role, and Validate passes only when no message was added.
 */
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    internal class No4_25_6 : IValidate
    {
        private DTS _currentDts;
        #region Implementation of IValidate

        public ValidateMsg Msg { get; set; }

        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg = new ValidateMsg();
            #region 处理

            foreach (var pl in _currentDts.PresentationLinkList)
            {
                var roles = pl.Role.Split(new[] {'/'});
                if (roles.Count() == 7)
                {
                    string isdate = roles[6];
                    // A last segment shorter than six characters is skipped without a message.
                    if (isdate.Length < 6)
                    {
                        continue;
                    }
                    string roleCode = roles[6].Substring(0, 6);
                    char hierachy = roleCode[5];
                    // Once result is set it stays true, so each failing link adds one message
                    // however many of its locators fail.
                    bool result = false;
                    switch (hierachy)
                    {
                        // For level '2', every root must resolve to an element whose name ends in
                        // "Abstract", and every element reached by its arcs must end in
                        // "Explanatory". Example: a root XAbstract with a child YExplanatory
                        // passes, while a child YTable fails.
                        case '2':
                            foreach (Loc loc in pl.GetRootLoc())
                            {
                                if (loc.Element == null)
                                {
                                    result = true;
                                    // This break leaves the root loop, not the switch; the break
                                    // after the loop is what ends the case.
                                    break;
                                }
                                if (!loc.Element.Name.EndsWith("Abstract"))
                                {
                                    result = true;
                                    break;
                                }
                                foreach (Arc arc in loc.GetArc())
                                {
                                    // Arcs whose locator is null are skipped rather than failing
                                    // the link. The inner breaks only leave the arc loop, so later
                                    // roots are still visited.
                                    if (arc.GetLoc() == null)
                                        continue;
                                    var tloc = arc.GetLoc().Element;
                                    if (tloc == null)
                                    {
                                        result = true;
                                        break;
                                    }
                                    if (!tloc.Name.EndsWith("Explanatory"))
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        // Level '3' applies the same child rule as level '2', but root names must
                        // end in "PoliciesAbstract", so a root named XAbstract fails here.
                        case '3':
                            foreach (Loc loc in pl.GetRootLoc())
                            {
                                if (loc.Element == null)
                                {
                                    result = true;
                                    break;
                                }
                                if (!loc.Element.Name.EndsWith("PoliciesAbstract"))
                                {
                                    result = true;
                                    break;
                                }
                                foreach (Arc arc in loc.GetArc())
                                {
                                    if (arc.GetLoc() == null)
                                        continue;
                                    var tloc = arc.GetLoc().Element;
                                    if (tloc == null)
                                    {
                                        result = true;
                                        break;
                                    }
                                    if (!tloc.Name.EndsWith("Explanatory"))
                                    {
                                        result = true;
                                        break;
                                    }
                                }
                            }
                            break;
                        case '4':
                            // Level '4' sets no rule on names or children; the link fails only
                            // when a root locator has no element.
                            foreach (var loc in pl.GetRootLoc())
                            {
                                var eleLoc = loc.Element;
                                if (eleLoc == null)
                                {
                                    result = true;
                                    break;
                                }
                            }
                            break;

                    }
                    if (result)
                    {
                        Msg.Add(string.Format("列报链接库角色“{0}”的结构不符合编报规则", pl.Role));           
                    }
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
                return "附注各标记级别的列报链接库结构应当遵循编报规则中的层级要求";
            }
        }
        /// <summary>
        /// 验证ID
        /// </summary>
        public string ValidateId
        {
            get { return "4.25.6"; }
        }
        #endregion
    }

}
