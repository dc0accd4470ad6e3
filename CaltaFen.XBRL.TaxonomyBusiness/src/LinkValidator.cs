/*
 * Checks taxonomy link edits before they are carried out, and objects by throwing. For
 * "LinkItem_Add" on definition, calculation or presentation links, it walks the existing arcs
 * backwards from the new arc's source and rejects the arc if that walk reaches the arc's target
 * element. For "LinkItem_Modify" of Resource.Label or Loc.Label in label or reference links, it
 * rejects a new label already used by another resource or loc of the same link. All other actions
 * and keys pass without checks.
 */
using System;
using System.Linq;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 标签链接库业务逻辑部分，包括验证标签链接时是否能形成逻辑错误
    /// </summary>
    public class LinkValidator
    {
        public static void Receive(ActionEnum action, string key, params object[] args)
        {
            switch (action)
            {
                case ActionEnum.BeforeExecute:
                    switch (key)
                    {
                        case "LinkItem_Add":
                            var file = (LinkItemParameter)args[0];
                            // 验证链接是否存在回路
                            if ((file.Link.LinkType == FileType.DEFINITIONLINK || file.Link.LinkType == FileType.CALCULATIONLINK || file.Link.LinkType == FileType.PRESENTATIONLINK) && file.Arc != null)
                            {
                                // The caller may pass the target loc directly; otherwise it is
                                // found through the arc's To label. Comparison is by element id,
                                // so two locs pointing at the same element count as one node.
                                if (LinkLoopValidate(file.Loc ?? file.Link.GetLoc(file.Arc.To), file.Arc, file.Link))//验证加入链接，目的resource(to）重复结点链接，避免环路
                                {
                                    // The exception leaves Receive, and so aborts the Send that
                                    // raised the event.
                                    throw new TaxonomyBusinessException("link loop");
                                }
                            }
                            break;
                        case "LinkItem_Modify":

                            // The modify check needs the parameter, the property path and the new
                            // value. With fewer arguments nothing is validated.
                            if (args.Length < 3)
                            {
                                return;
                            }
                            var parameter = (LinkItemParameter)args[0];
                            // The path is of the form "Object.Property", for example
                            // "Resource.Label". Only the first two dot-separated parts are used.
                            var path = args[1].ToString();
                            var target = args[2].ToString();
                            string objectname, objectproperty;
                            objectname = string.Empty;
                            objectproperty = string.Empty;
                            if (path.Contains("."))
                            {
                                objectname = path.Split('.')[0];
                                objectproperty = path.Split('.')[1];
                            }
                            // A path without a dot leaves both parts empty and is not validated.
                            if (string.IsNullOrEmpty(objectname) || string.IsNullOrEmpty(objectproperty))
                            {
                                return;
                            }
                            if (objectname.Equals("Resource") && objectproperty.Equals("Label"))
                            {
                                var link = parameter.Link;
                                if (link.LinkType == FileType.LABELLINK)
                                {
                                    var label = (LabelLink)link;
                                    // A value equal to the current label is skipped, so that
                                    // re-saving a label does not clash with itself.
                                    if (!target.Equals(parameter.Resource.Label))//1 修改的resource的label的值在当前链接里已经存在
                                    {
                                        // Resources without a label are ignored when looking for a
                                        // clash.
                                        if (label.ResourceList.Any(t => t.Label != null && t.Label.Equals(target)))
                                        {
                                            throw new Exception("修改的当前链接的标签值已经存在，请重新修改。");//验证resource label重复修改
                                        }
                                    }
                                }
                                else if (link.LinkType == FileType.REFERENCELINK)
                                {
                                    var reference = (ReferenceLink)link;
                                    if (!target.Equals(parameter.Resource.Label))//1 修改的resource的label的值在当前链接里已经存在
                                    {
                                        if (reference.ResourceList.Any(t => t.Label != null && t.Label.Equals(target)))
                                        {
                                            throw new Exception("修改的当前链接的标签值已经存在，请重新修改。");//验证resource label重复修改
                                        }
                                    }
                                }

                            }

                            // Loc labels are checked against the link's own LocList, so no cast to
                            // the label or reference link type is needed.
                            if (objectname.Equals("Loc") && objectproperty.Equals("Label"))
                            {
                                var link = parameter.Link;
                                if (link.LinkType == FileType.LABELLINK)
                                {
                                    // Same rule as for resources: an unchanged value passes, and a
                                    // value already held by any loc in this link throws.
                                    if (!target.Equals(parameter.Loc.Label))//1 修改的loc的label的值在当前链接里已经存在
                                    {
                                        if (link.LocList.Any(t => t.Label != null && t.Label.Equals(target)))
                                        {
                                            throw new Exception("修改的父链接的标签值已经存在，请重新修改。");//验证loc label重复修改
                                        }
                                    }
                                }
                                else if (link.LinkType == FileType.REFERENCELINK)
                                {
                                    if (!target.Equals(parameter.Loc.Label))//1 修改的loc的label的值在当前链接里已经存在
                                    {
                                        if (link.LocList.Any(t => t.Label != null && t.Label.Equals(target)))
                                        {
                                            throw new Exception("修改的父链接的标签值已经存在，请重新修改。");//验证loc label重复修改
                                        }
                                    }
                                }
                                
                            }



                            break;
                    }
                    break;
                // After-execute notifications need no link checks.
                case ActionEnum.AfterExecute:
                    break;
            }
        }

        /// <summary>
        /// 验证加入链接，目的resource(to）重复结点链接，避免环路
        /// </summary>
        /// <returns>存在回路返回true</returns>
        private static bool LinkLoopValidate(Loc addedloc, Arc currentArc, IRoleLink roleLink)
        {
            // This step climbs from the arc's source toward the roots. It returns true as soon as
            // a source element equals the added target. Example: arcs A→B and B→C exist, and C→A
            // is being added. C is not A. The arcs ending at C lead to B, B is not A, and the arcs
            // ending at B lead to A, so the result is true.
            var currentLoc = roleLink.GetLoc(currentArc.From);
            if (addedloc.Element.Id == currentLoc.Element.Id)
            {
                return true;
            }
            // An element can appear under several loc labels in one link, so the arcs ending at
            // every one of its locs are followed.
            var list = roleLink.LocList.Where(t => t.Element.Id == currentLoc.Element.Id).ToList();
            foreach (var l in list)
            {
                var linkloop = roleLink.GetArcByTo(l.Label);
                foreach (var arc in linkloop)
                {
                    if (LinkLoopValidate(addedloc, arc, roleLink))
                    {
                        return true;
                    }
                }
            }
            // No chain of incoming arcs reached the added element, so the new arc closes no loop.
            return false;
        }
    }
}
