/*
 * Wraps one arcroleType schema element, reading and writing its values directly on the underlying
 * XML node. The URI and id are attributes. Text prefers the definition child's text, and UsedOn
 * maps the usedOn children to and from a list of strings.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CaltaFen.ROL.XBRL.Service
{
    /// <summary>
	/// arcrole链接类型.
	/// </summary>
	public class ArcroleType : NodeObject
	{
		/// <summary>
		/// 角色URI.
		/// </summary>
		public string ArcroleURI
		{
			get
			{
				return GetAttributes(Node, "arcroleURI");
			}
			internal set
			{
				SetAttributes(Node, "arcroleURI", value);
			}
		}

		/// <summary>
		/// ID.
		/// </summary>
        public string ID
        {
            get
            {
                return GetAttributes(Node, "id");
            }
            internal set
            {
                SetAttributes(Node, "id", value);
            }
        }

		/// <summary>
		/// 文本说明
		/// </summary>
        public string Text
        {
            get
            {
                // Only the first link:definition child counts; with none, the arcrole URI stands
                // in.
                XmlNodeList nodeList = Node.SelectNodes("link:definition", XBRLFile.Namespace);
                if (nodeList.Count > 0)
                {
                    return nodeList[0].InnerText;
                }
                else
                {
                    return ArcroleURI;
                }
            }
        }

		/// <summary>
		/// 使用的元素标签
		/// </summary>
		public List<string> UsedOn
		{
			get
			{
				List<string> resultList = new List<string>();
				if (Node.ChildNodes.Count > 0)
				{
					foreach (XmlNode item in Node.ChildNodes)
					{
						if (item.Name.Equals("link:usedOn"))
						{
							resultList.Add(item.FirstChild.Value);
						}
					}
				}
				return resultList;
			}
			set
			{
				if (Node.ChildNodes.Count > 0)
				{
					// Walks backwards so that removing a child does not shift the index of
					// children still to visit.
					for (int i = Node.ChildNodes.Count - 1; i >= 0; i--)
					{
						XmlNode item = Node.ChildNodes[i];
						if (item.Name.Equals("link:usedOn"))
						{
							Node.RemoveChild(item);
						}
					}
				}
				// Appends one usedOn element per value after the old ones are gone, so the setter
				// replaces rather than merges; an empty list leaves none.
				for (int i = 0; i < value.Count; i++)
				{
					XmlNode newItem = CreateXmlElement(Node.OwnerDocument, "link:usedOn", value[i]);
					Node.AppendChild(newItem);
				}
			}
		}



		/// <summary>
		/// 构造方式即已经存在的node
		/// </summary>
		public ArcroleType()
		{
			// Gives the NodeObject base the key attribute name id and the element name
			// link:arcroleType.
			KeyText = "id"; XmlText = "link:arcroleType";
		}
	}
}
