/*
 * Keeps the arcroleType list of a DTS keyed by arcrole URI, and wraps each change in a
 * BeforeExecute and AfterExecute notification sent through TaxonomyGlobal.Send. Adding a URI that
 * is already present turns into an in-place replacement, sent as a Modify notification. The
 * overload that builds an entry from a URI first filters out the arcroles that the XBRL 2.1 and
 * dimensions specs define for that arc kind. As a result, only custom arcroles reach the list.
 * Remove and update act only on the first entry with a matching URI, and they do nothing when
 * there is no match.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public static class ArcRoleTypeManager
    {

        /// <summary>
        /// Null entries in the list are skipped. The URI comparison is the default ordinal string
        /// equality, so it is case-sensitive.
        /// </summary>
        public static void AddArcRoleType(DTS curDTS, ArcroleType curArcRole)
        {
            ArcroleTypeCollection arcroleTypeList = curDTS.ArcroleTypeList;
            bool find = false;
            for (int index = 0; index < arcroleTypeList.Count; index++)
            {
                ArcroleType oldArcRole = arcroleTypeList[index];
                if (oldArcRole != null && oldArcRole.ArcroleURI.Equals(curArcRole.ArcroleURI))
                {
                    find = true;
                    // An exception from the BeforeExecute listener is swallowed, and the finally
                    // block still replaces the entry and sends AfterExecute. On the add path
                    // below, an exception from Send propagates, and the arcrole is not added.
                    try
                    {
                        TaxonomyGlobal.Send(ActionEnum.BeforeExecute, "ArcRoleType_Modify", oldArcRole,
                                            string.Empty, curArcRole, curDTS);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        arcroleTypeList[index] = curArcRole;
                        TaxonomyGlobal.Send(ActionEnum.AfterExecute, "ArcRoleType_Modify", oldArcRole, string.Empty,
                                            curArcRole, curDTS);
                    }

                    // Only the first entry with the same URI is replaced. Any later entries with
                    // that URI stay in the list.
                    break;

                }
            }


            if (!find)
            {
                // Add notifications carry only the arcrole, while the Modify and Delete
                // notifications also pass the DTS.
                TaxonomyGlobal.Send(ActionEnum.BeforeExecute, "ArcRoleType_Add", curArcRole);
                curDTS.ArcroleTypeList.Add(curArcRole);
                TaxonomyGlobal.Send(ActionEnum.AfterExecute, "ArcRoleType_Add", curArcRole);
            }
        }


        /// <summary>
        /// A new ArcroleType with a single UsedOn replaces any existing entry that has the same
        /// URI. If arcrole X was registered for DefinitionArc and is then added for CalculationArc,
        /// the stored entry lists only CalculationArc.
        /// </summary>
        public static void AddArcRoleType(DTS curDTS, string roleURI, UsedOn usedOn)
        {
            // The standard check depends on the arc kind. parent-child with PresentationArc
            // returns without changing anything, but parent-child with DefinitionArc is added as a
            // custom arcrole.
            if (IsDefaultArcRole(usedOn, roleURI))
            {
                return;
            }
            var curArcRole = new ArcroleType(curDTS, roleURI);
            curArcRole.UsedOnList = new System.Collections.Generic.List<UsedOn>();
            curArcRole.UsedOnList.Add(usedOn);
            AddArcRoleType(curDTS, curArcRole);
        }

        //根据XBRL v2.1 Spec Appendix D: Defined Arcroles是否是标准Arcrole
        private static bool IsDefaultArcRole(UsedOn usedOn, string roleURI)
        {
            // Definition arcs accept the four 2003 arcroles plus six dimension arcroles. Each of
            // the other four arc kinds accepts exactly one. A null roleURI throws once usedOn
            // matches any of these five kinds.
            if (usedOn == UsedOn.DefinitionArc)
            {
                if (roleURI.Equals("http://www.xbrl.org/2003/arcrole/general-special")
                    || roleURI.Equals("http://www.xbrl.org/2003/arcrole/requires-element")
                    || roleURI.Equals("http://www.xbrl.org/2003/arcrole/essence-alias")
                    || roleURI.Equals("http://www.xbrl.org/2003/arcrole/similar-tuples")
                    || roleURI.Equals("http://xbrl.org/int/dim/arcrole/all")
                    || roleURI.Equals("http://xbrl.org/int/dim/arcrole/notAll")
                    || roleURI.Equals("http://xbrl.org/int/dim/arcrole/hypercube-dimension")
                    || roleURI.Equals("http://xbrl.org/int/dim/arcrole/dimension-domain")
                    || roleURI.Equals("http://xbrl.org/int/dim/arcrole/dimension-default")
                    || roleURI.Equals("http://xbrl.org/int/dim/arcrole/domain-member"))
                {
                    return true;
                }
                
            }

            if (usedOn == UsedOn.LabelArc)
            {
                if (roleURI.Equals("http://www.xbrl.org/2003/arcrole/concept-label"))
                {
                    return true;
                }
            }
            if (usedOn == UsedOn.PresentationArc)
            {
                if (roleURI.Equals("http://www.xbrl.org/2003/arcrole/parent-child"))
                {
                    return true;
                }
            }
            if (usedOn == UsedOn.CalculationArc)
            {
                if (roleURI.Equals("http://www.xbrl.org/2003/arcrole/summation-item"))
                {
                    return true;
                }
            }
            if (usedOn == UsedOn.ReferenceArc)
            {
                if (roleURI.Equals("http://www.xbrl.org/2003/arcrole/concept-reference"))
                {
                    return true;
                }
            }
            // Any other UsedOn value, or any URI not listed for the kind, counts as a custom
            // arcrole.
            return false;
        }


        public static void RemoveArcRoleType(DTS curDTS, ArcroleType curRoleType)
        {
            RemoveArcRoleType(curDTS, curRoleType.ArcroleURI);
        }


        /// <summary>
        /// When no entry matches, nothing is removed and no notification is sent.
        /// </summary>
        public static void RemoveArcRoleType(DTS curDTS, string roleURI)
        {
            ArcroleTypeCollection arcroleTypeList = curDTS.ArcroleTypeList;
            for (int index = 0; index < arcroleTypeList.Count; index++)
            {
                ArcroleType oldArcRole = arcroleTypeList[index];
                if (oldArcRole != null && oldArcRole.ArcroleURI.Equals(roleURI))
                {
                    TaxonomyGlobal.Send(ActionEnum.BeforeExecute, "ArcRoleType_Delete", oldArcRole, curDTS);
                    arcroleTypeList.RemoveAt(index);
                    TaxonomyGlobal.Send(ActionEnum.AfterExecute, "ArcRoleType_Delete", oldArcRole, curDTS);
                    // The loop stops right after RemoveAt, so the index shift it causes never
                    // affects iteration.
                    break;

                }
            }
        }


        /// <summary>
        /// The old type is matched by its URI only. Its other properties play no part in finding
        /// the entry.
        /// </summary>
        public static void UpdateArcRoleType(DTS curDTS, ArcroleType oldRoleType, ArcroleType newRoleType)
        {
            UpdateArcRoleType(curDTS, oldRoleType.ArcroleURI, newRoleType);
        }


        /// <summary>
        /// Unlike AddArcRoleType, an exception from the listener here propagates, and a URI that is
        /// not found adds nothing.
        /// </summary>
        public static void UpdateArcRoleType(DTS curDTS, string roleURI, ArcroleType newRoleType)
        {
            ArcroleTypeCollection arcroleTypeList = curDTS.ArcroleTypeList;
            for (int index = 0; index < arcroleTypeList.Count; index++)
            {
                ArcroleType oldArcRole = arcroleTypeList[index];
                if (oldArcRole != null && oldArcRole.ArcroleURI.Equals(roleURI))
                {
                    TaxonomyGlobal.Send(ActionEnum.BeforeExecute, "ArcRoleType_Modify", oldArcRole, string.Empty,
                                        newRoleType, curDTS);
                    // The new type takes the same index even when its URI differs from roleURI, so
                    // the list is then keyed by the new URI.
                    arcroleTypeList[index] = newRoleType;
                    TaxonomyGlobal.Send(ActionEnum.AfterExecute, "ArcRoleType_Modify", oldArcRole, string.Empty,
                                        newRoleType, curDTS);

                    break;
                }
            }
        }
    }
}
