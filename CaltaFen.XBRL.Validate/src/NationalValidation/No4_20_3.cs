/*
 * Checks presentation arcs for order attributes in two passes. The first pass reads the raw XML of
 * each writable presentation file and reports every link:presentationArc element that has no order
 * attribute. The second pass uses the loaded presentation links, with no read-only filter. It
 * reports a child that appears twice under the same parent with the same order within one link.
 * Both passes add to the same message list, and either can set the result to false.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using CaltaFen.XBRL.TaxonomyService;
using CaltaFen.XBRL.Validate.Interface;

namespace CaltaFen.XBRL.Validate.NationalValidation
{
    /// <summary>
    /// 4.20.3	企业扩展分类标准列报链接库应当为元素设置次序（order）属性
    /// 同一元素在同一扩展链接角色下的同一层级重复出现时，应该有不同的次序（Order）值
    /// @date 2015年2月11日 15:22:38
    /// </summary>
    public class No4_20_3 : IValidate
    {
        private DTS _currentDts;

        public ValidateMsg Msg
        {
            get;
            set;
        }
        public bool Validate(ValidateCase validateCase)
        {
            _currentDts = validateCase.Dts;
            Msg=new ValidateMsg();
            var result = true;
            var presentationFiles = _currentDts.FileManager.AllFiles.Where(t => t.Type == FileType.Presentation);
            foreach (XBRLFile curPresentationFile in presentationFiles)
            {
                if (!curPresentationFile.ReadOnly)
                {
                    var doc = curPresentationFile.Document;
                    if (doc.DocumentElement != null)
                    {
                        // GetElementsByTagName matches the qualified name, so arcs written with a
                        // prefix other than link are not found.
                        var nodeList = doc.DocumentElement.GetElementsByTagName("link:presentationArc"); //关系节点列表
                        if (nodeList != null)
                        {
                            foreach (System.Xml.XmlNode node in nodeList)
                            {
                                if (node.Attributes["order"] == null)
                                {
                                    // Reports by xlink:title, or by xlink:to when the arc has no title.
                                    var titleAttr = node.Attributes["xlink:title"] ?? node.Attributes["xlink:to"];
                                    Msg.Add(string.Format("没有为列报链接库元素“{0}”设置次序(order)属性。", titleAttr != null ? titleAttr.Value : string.Empty));
                                    result = false;
                                }
                            }
                        }
                    }
                }
            }
            foreach (PresentationLink curPresentationLink in _currentDts.PresentationLinkList)
            {
               // The set is rebuilt for each link, so the same child, order and parent appearing
               // in two different links is not a repeat.
               var orderSet=new HashSet<string>();
                foreach (PresentationArc curArc in curPresentationLink.ArcList)
                {
                   if (curArc.GetLoc()!=null&&curArc.GetLoc().Element!=null&&curArc.GetParentLoc().Element!=null)
                   {
                       // A child "Cash" with order 1 under "Assets" gives the key
                       // "Cash:order:1:father:Assets". The same child at order 2 gets a new key
                       // and passes, while a second arc at order 1 is reported.
                       if (orderSet.Contains(curArc.GetLoc().Element.Name + ":order:" + curArc.Order + ":father:" + curArc.GetParentLoc().Element.Name))
                       {
                           Msg.Add(string.Format("元素“{0}”在扩展链接角色“{1}”下重复出现且有相同的次序(order)值。", curArc.GetLoc().Element.Name, curPresentationLink.Role));
                           result = false;
                       }
                       else
                       {
                           orderSet.Add(curArc.GetLoc().Element.Name + ":order:" + curArc.Order + ":father:" +curArc.GetParentLoc().Element.Name);
                       }
                   }

                }
            }


            return result;
        }

        public string Define
        {
            get { return "企业扩展分类标准列报链接库应当为元素设置次序（order）属性，同一元素在同一扩展链接角色下的同一层级重复出现时，应该有不同的次序（Order）值。"; }
        }

        public string ValidateId
        {
            get { return "4.20.3"; }
        }
    }
}
