/*
 * Models an XBRL schema element declaration and the collection that indexes all such declarations
 * in a DTS. Element holds schema attributes bound through NodeSet attributes. It builds its
 * relative URI from its file's URI plus its id and resolves label text through the DTS label
 * links. It classifies itself as item, tuple, part or numeric item by walking substitution-group
 * chains through the DTS element list, and caches positive results in _innerType.
 * ElementCollection keeps key and URI dictionaries that its Adding/Removeing handlers update and
 * that UpdateDict rebuilds after files load; both dictionaries exist only once UpdateDict has run.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using System.Xml;

namespace CaltaFen.XBRL.TaxonomyService
{
	[Serializable]
	[NodeSet("xsd:element")]
	public partial class Element : Particle,ILoadAndSaveNode,IDTSPropertie
	{
		[NonSerialized]
		private DTS _dts;
		public DTS DTS
		{
			get
			{
				return _dts;
			}
			set
			{
				_dts = value;
			}
		}

		#region > 属性 <
		static readonly List<string> attributesList = new List<string>()
		{
			/// <summary>
			/// 名称
			/// </summary>
			"name",
			/// <summary>
			/// ID
			/// </summary>
			"id",
			/// <summary>
			/// 替代组
			/// </summary>
			"substitutionGroup",
			/// <summary>
			/// 是否可空
			/// </summary>
			"nillable",
			/// <summary>
			/// 平衡
			/// </summary>
			"balance",
			/// <summary>
			/// 时间类型
			/// </summary>
			"periodType",
			/// <summary>
			///  是否抽象的
			/// </summary>
			"abstract",
			/// <summary>
			/// 元素类型
			/// </summary>
			"type",
		};

		/// <summary>
		/// ID
		/// </summary>
		[NodeSet("id")]
		public string Id
		{
			get;
			set;
		}

		/// <summary>
		/// 可选的数据类型
		/// http://www.w3.org/TR/xmlschema/#built-in-datatypes
		/// 目前不做校验
		/// </summary>
		[NodeSet("type")]
		public string Type
		{
			get;
			set;
		}

		/// <summary>
		/// Backing field shared by both substitution-group properties; the NodeSet-bound
		/// SubstitutionGroupInternal writes it without validation or cache reset.
		/// </summary>
		private string _substitutionGrouop;

		[NodeSet("substitutionGroup")]
		public string SubstitutionGroupInternal
		{
			get
			{
				return _substitutionGrouop;
			}
			set
			{
				_substitutionGrouop = value;
			}
		}
		
		/// <summary>
		/// Public path for changing the group: it clears the cached classification, stores the
		/// value, then validates it against the declared content type, SimpleType, Balance and
		/// PeriodType. Because the value is stored before the checks, a throwing check leaves the
		/// new value in place and the cache cleared.
		/// </summary>
		public string SubstitutionGroup
		{
			get
			{
				return _substitutionGrouop;
			}
			set
			{
				//调动IsItem()获取结果时，会对_innerType进行赋值。出现set时表示原来得到的结果非法的
				_innerType = InnerType.None;

				_substitutionGrouop = value;

				if (!string.IsNullOrEmpty(value) && XbrlConstUtils.IsProhibitNsURI(value))
				{
					throw new TaxIllegalException(TaxononmyExceptionConst.NAMESPACE_NOT_PERMITTED, value);
				}

				// Both lookups scan XBRLFile.DTS.ElementList, so XBRLFile must already be set.
				// They only detect indirect membership: they find the element keyed by value and
				// follow its chain, so a bare "xbrli:item" is flagged only if an element with that
				// key exists.
				bool isItemSub = IsItemSub(value);
				bool isTupleSub = IsTupleSub(value);


				// V-0142
				if (ComplexType != null)
				{
					// Simple content combined with a tuple-derived group is rejected.
					if (ComplexType.GetContentType() == ComplexType.ContentType.SimpleContent)
					{
						if (isTupleSub)
						{
							throw new TaxIllegalException(TaxononmyExceptionConst.INVALID_PRECISION_ATTRIBUTE_VALUE, XBRLFile.FileNamespace, Name);
						}
					}

					// V-0143
					if (ComplexType.GetContentType() == ComplexType.ContentType.ComplexContent)
					{
						if (isItemSub)
						{
							throw new TaxIllegalException(TaxononmyExceptionConst.CAN_NOT_BE_ITEM, XBRLFile.FileNamespace, Name);
						}
					}
				}

				// V-0144、V-0145
				if (SimpleType != null)
				{
					if (isTupleSub)
					{
						throw new TaxIllegalException(TaxononmyExceptionConst.INVALID_PRECISION_ATTRIBUTE_VALUE, XBRLFile.FileNamespace, Name);
					}

					if (isItemSub)
					{
						throw new TaxIllegalException(TaxononmyExceptionConst.CAN_NOT_BE_ITEM, XBRLFile.FileNamespace, Name);
					}
				}

				// V-0146、V-0147
				if (Balance != null || PeriodType != null)
				{
					if (isTupleSub)
					{
						throw new TaxIllegalException(TaxononmyExceptionConst.INVALID_DECIMALS_ATTRIBUTE_VALUE);
					}
				}

				_substitutionGrouop = value;
			}
		}

		/// <summary>
		/// 时间类型节点
		/// </summary>
		[NodeSet("xbrli:periodType")]
		public PeriodTypeEnum? PeriodType
		{
			get;
			set;
		}

		/// <summary>
		/// 平衡属性
		/// </summary>
		[NodeSet("xbrli:balance")]
		public BalanceEnum? Balance
		{
			get;
			set;
		}
		/// <summary>
		/// 是否抽象的
		/// </summary>
		[NodeSet("abstract")]
		public bool? Abstract
		{
			get;
			set;
		}

		/// <summary>
		/// 是否可空
		/// </summary>
		[NodeSet("nillable")]
		public bool? Nillable
		{
			get;
			set;
		}

		/// <summary>
		/// 简单类型
		/// </summary>
		[NodeSet(typeof(SimpleType))]
		public SimpleType SimpleType
		{
			get;
			set;
		}

		/// <summary>
		/// 复杂类型
		/// </summary>
		[NodeSet(typeof(ComplexType))]
		public ComplexType ComplexType
		{
			get;
			set;
		}

		[NodeSet(typeof(Documentation), XPath = "xsd:annotation")]
		public List<Documentation> DocumentationList
		{
			get;
			set;
		}
		#endregion

		private string relativeUri;

		/// <summary>
		/// Computed lazily and cached: the file's relative URI is path-encoded and lowercased, then
		/// "#" and Id are appended unchanged, e.g. "Schemas/Core.xsd" with Id "c_Cash" gives
		/// "schemas/core.xsd#c_Cash". It stays null while Id is empty, and a later Id change does
		/// not recompute it unless the setter resets it.
		/// </summary>
		public string RelativeUri
		{
			get
			{
				//如果没有初始化过uri，且id不为空
				if ((relativeUri == null) && (!string.IsNullOrEmpty(Id)))
				{
					relativeUri = HttpUtility.UrlPathEncode(XBRLFile.RelativeUri).ToLower() + "#" + Id;
				}

				return relativeUri;
			}
			set
			{
				relativeUri = value;
			}
		}

		/// <summary>
		/// Only the two-argument constructor creates this dictionary; the parameterless one leaves
		/// it null.
		/// </summary>
		public Dictionary<string, string> OtherAttribute;

		/// <summary>
		/// 是否具体的声明，组成内部缓存
		/// </summary>
		[Flags]
		enum InnerType : int
		{
			None = 0,
			Item = 1,
			Tuple = 2,
			/// <summary>
			/// NumericItem below is 9, the Item bit plus 8, so once IsNumericItemDecl caches it,
			/// the mask test in IsItem still returns true. Tuple and Part are separate bits.
			/// </summary>
			Part = 4,
			// 数值
			NumericItem = 8 + 1,
		}

		/// <summary>
		/// Holds one cached classification. None means nothing positive has been found yet;
		/// negative answers are not cached, so they are recomputed on every call.
		/// </summary>
		private InnerType _innerType;

		public Element()
			: base()
		{
		}

		/// <summary>
		/// dts must already have a FileManager, because the element's file is taken from its
		/// PointFile.
		/// </summary>
		public Element(DTS dts, string name)
			: this()
		{
			this.Name = name;
			this.DTS = dts;
			this.XBRLFile = this.DTS.FileManager.PointFile;
			this.OtherAttribute = new Dictionary<string, string>();
			this.DocumentationList = new List<Documentation>();
		}


		#region 加载

		public void LoadNode(XmlNode node, XBRLFile file)
		{
		}
		#endregion

		#region 保存

		public void SaveNode(XmlNode node, XBRLFile file)
		{
		}
		#endregion



		/// <summary>
		/// 获取标签文本
		/// </summary>
		public string LabelText
		{
			get
			{
				// Falls back to Key both when there is no URI and when the label lookup returns
				// null.
				if (RelativeUri == null)
				{
					return Key;
				}
				else
				{
					return DTS.LabelLinkList.GetLabelTextByRelativeUri(RelativeUri) ?? Key;
				}
			}
		}

		/// <summary>
		/// 故事板
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		public static bool IsHypercube(Element element)
		{
			// Matches the exact prefixed strings, so a declaration that uses another prefix for
			// the same namespace does not match.
			return "xbrli:stringItemType".Equals(element.Type)
				&& "xbrldt:hypercubeItem".Equals(element.SubstitutionGroup);
		}

		/// <summary>
		/// 维度
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		public static bool IsDimension(Element element)
		{
			return "xbrli:stringItemType".Equals(element.Type)
				&& "xbrldt:dimensionItem".Equals(element.SubstitutionGroup);
		}

		/// <summary>
		/// 维度轴
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		public static bool IsDomainMember(Element element)
		{
			return "nonnum:domainItemType".Equals(element.Type)
				&& "xbrli:item".Equals(element.SubstitutionGroup);
		}

		/// <summary>
		/// 数据元素
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		public static bool IsDataElm(Element element)
		{
			return IsDataElm(element.Abstract, element.Type, element.SubstitutionGroup);
		}

		/// <summary>
		/// 数据元素
		/// </summary>
		/// <param name="isAbstract"></param>
		/// <param name="elmType"></param>
		/// <param name="elmSubstitutionGroup"></param>
		/// <returns></returns>
		public static bool IsDataElm(bool? isAbstract, string elmType, string elmSubstitutionGroup)
		{
			// 抽象的
			if (true == isAbstract)
			{
				return false;
			}

			// 类型
			if (string.IsNullOrEmpty(elmType) || string.IsNullOrEmpty(elmSubstitutionGroup))
			{
				return false;
			}

			// 非数值
			if ("nonnum:domainItemType".Equals(elmType))
			{
				return false;
			}

			return "xbrli:item".Equals(elmSubstitutionGroup);
		}

		/// <summary>
		/// The first positive classification wins: if IsTuple or IsPart cached a result earlier,
		/// this returns the mask test without recomputing.
		/// </summary>
		public bool IsItem()
		{
			if (_innerType == InnerType.None)
			{
				bool result = ("xbrli:item".Equals(SubstitutionGroup));
				if (!result)
				{
					result = IsItemSub(SubstitutionGroup);
				}

				if (result)
				{
					_innerType = InnerType.Item;
				}

				return result;
			}

			return (this._innerType & InnerType.Item) == InnerType.Item;
		}

		/// <summary>
		/// Looks up the element whose Key equals the group. If that element's own group is
		/// "xbrli:item" it returns true; otherwise it recurses on that element's group, scanning
		/// the whole list at each level. A null or unmatched group ends the walk with false,
		/// because Key.Equals(null) is false.
		/// </summary>
		private bool IsItemSub(string substitutionGroup)
		{
			Element elm = null;
			foreach (Element element in XBRLFile.DTS.ElementList)
			{
				if (element.Key.Equals(substitutionGroup))
				{
					elm = element;
					if ("xbrli:item".Equals(element.SubstitutionGroup))
					{
						return true;
					}

					break;
				}
			}

			if (elm != null)
			{
				return IsItemSub(elm.SubstitutionGroup);
			}

			return false;
		}

		/// <summary>
		/// Same caching scheme as IsItem, keyed on "xbrli:tuple".
		/// </summary>
		public bool IsTuple()
		{
			if (_innerType == InnerType.None)
			{
				bool result = ("xbrli:tuple".Equals(SubstitutionGroup));
				if (!result)
				{
					result = IsTupleSub(SubstitutionGroup);
				}

				if (result)
				{
					_innerType = InnerType.Tuple;
				}

				return result;
			}

			return (this._innerType & InnerType.Tuple) == InnerType.Tuple;
		}

		private bool IsTupleSub(string substitutionGroup)
		{
			Element elm = null;
			foreach (Element element in XBRLFile.DTS.ElementList)
			{
				if (element.Key.Equals(substitutionGroup))
				{
					elm = element;
					if ("xbrli:tuple".Equals(element.SubstitutionGroup))
					{
						return true;
					}

					break;
				}
			}

			if (elm != null)
			{
				return IsTupleSub(elm.SubstitutionGroup);
			}

			return false;
		}

		/// <summary>
		/// Same caching scheme as IsItem, keyed on "link:part"; the chain walk is IsIsPartSub.
		/// </summary>
		public bool IsPart()
		{
			if (_innerType == InnerType.None)
			{
				bool result = ("link:part".Equals(SubstitutionGroup));
				if (!result)
				{
					result = IsIsPartSub(SubstitutionGroup);
				}

				if (result)
				{
					_innerType = InnerType.Part;
				}

				return result;
			}

			return (this._innerType & InnerType.Part) == InnerType.Part;
		}

		private bool IsIsPartSub(string substitutionGroup)
		{
			Element elm = null;
			foreach (Element element in XBRLFile.DTS.ElementList)
			{
				if (element.Key.Equals(substitutionGroup))
				{
					elm = element;
					if ("link:part".Equals(element.SubstitutionGroup))
					{
						return true;
					}

					break;
				}
			}

			if (elm != null)
			{
				return IsIsPartSub(elm.SubstitutionGroup);
			}

			return false;
		}


		/// <summary>
		/// 得到Type名称空间
		/// </summary>
		/// <returns></returns>
		public string GetTypeNamespaceURI()
		{
			// Returns the Prefix that QName parses from Type, not a resolved namespace URI.
			if (string.IsNullOrEmpty(Type))
			{
				return null;
			}
			QName q = new QName(Type);
			return q.Prefix;
		}

		/// <summary>
		/// 得到Type本地名称
		/// </summary>
		/// <returns></returns>
		public string GetTypeLocalName()
		{
			if (string.IsNullOrEmpty(Type))
			{
				return null;
			}

			QName q = new QName(Type);
			return q.LocalName;
		}

		/// <summary>
		/// Example: a namespace bound to prefix "xbrli" with localName "monetaryItemType" stores
		/// "xbrli:monetaryItemType"; a namespace with no prefix stores the local name alone.
		/// </summary>
		public void SetType(string nameSpace, string localName)
		{
			string prefix = XBRLFile.DTS.GetPrefixOfNameSpace(nameSpace);
			if (string.IsNullOrEmpty(prefix))
			{
				Type = localName;
				return;
			}

			Type = prefix + ":" + localName;
		}

		public ComplexType GetContentType()
		{
			return ComplexType;
		}

		/// <summary>
		/// Setting a complex type clears SimpleType, so at most one of the two is set through these
		/// setters.
		/// </summary>
		public void SetContentType(ComplexType complexType)
		{
			SimpleType = null;
			ComplexType = complexType;
		}

		public SimpleType GetSimpleType()
		{
			return SimpleType;
		}

		/// <summary>
		/// Mirror of SetContentType: clears ComplexType first.
		/// </summary>
		public void SetSimpleType(SimpleType simpleType)
		{
			ComplexType = null;
			SimpleType = simpleType;
		}

		public override string GetContentName()
		{
			// Produces "[element] label(key)", using LabelText and so its fallback to Key.
			return string.Format("[element] {0}({1})", LabelText, Key);
		}

		/// <summary>
		/// Recomputes when the cache is None or plain Item, because Item does not yet say whether
		/// the item is numeric. A cached Tuple or Part makes the mask test return false. IsItem
		/// runs first and may cache Item; a numeric result then upgrades the cache to NumericItem.
		/// </summary>
		public bool IsNumericItemDecl()
		{
			if (_innerType == InnerType.None || _innerType == InnerType.Item)
			{
				if (string.IsNullOrEmpty(this.Type))
				{
					return false;
				}

				if (!IsItem())
				{
					return false;
				}

				bool result = IsNumericItemDeclByType(Type) || IsNumericItemDeclSub(SubstitutionGroup);
				if (result)
				{
					_innerType = InnerType.NumericItem;
				}

				return result;
			}

			return (this._innerType & InnerType.NumericItem) == InnerType.NumericItem;
		}

		/// <summary>
		/// Splitting on ':' with empty parts dropped must yield exactly two parts, e.g.
		/// "xbrli:decimalItemType" sends "decimalItemType" to IsNumericType. An unprefixed type
		/// skips the name test and falls back to the substitution-group chain.
		/// </summary>
		private bool IsNumericItemDeclByType(string type)
		{
			string[] arr = type.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			if (arr.Length == 2 && XbrlConstUtils.IsNumericType(arr[1]))
			{
				return true;
			}

			return IsNumericItemDeclSub(SubstitutionGroup);
		}

		/// <summary>
		/// 是否数值声明
		/// </summary>
		/// <param name="substitutionGroup"></param>
		/// <returns></returns>
		public bool IsNumericItemDeclSub(string substitutionGroup)
		{
			if (string.IsNullOrEmpty(substitutionGroup))
			{
				return false;
			}

			Element elm = null;
			foreach (Element element in XBRLFile.DTS.ElementList)
			{
				if (element.Key.Equals(substitutionGroup))
				{
					elm = element;

					if (elm.IsNumericItemDecl())
					{
						return true;
					}
					break;
				}
			}

			if (elm != null)
			{
				return IsNumericItemDeclSub(elm.SubstitutionGroup);
			}

			return false;
		}

		/// <summary>
		/// The element's Type is mapped through TypeTranslateDic; only integer and double data
		/// types allow a unit, and string or any other type returns false.
		/// </summary>
		public static bool CanHasUnit(Element elm)
		{
			switch (TypeTranslateDic.GetDataType(elm.Type))
			{
				case ElmDataType.dt_Int:
				case ElmDataType.dt_Doublle:
					return true;
				case ElmDataType.dt_String:
				default:
					return false;
			}
		}
	}

	[Serializable]
	public class ElementCollection : SchemaCollection<Element>
	{
		/// <summary>
		/// Only attaches the handlers; the dictionaries stay null until UpdateDict runs, so that
		/// must happen before items are added or looked up.
		/// </summary>
		internal ElementCollection(DTS dts)
			: base(dts)
		{
			Adding += new ChangeHandler(ElementCollection_Adding);
			Removeing += new ChangeHandler(ElementCollection_Removeing);
		}

		void ElementCollection_Adding(Element item)
		{
			// Duplicate keys are always rejected. Duplicate URIs are rejected only when Id is
			// non-empty, although the URI is indexed whenever RelativeUri is non-empty.
			if (keyDict.ContainsKey(item.Key))
			{
				throw new TaxonomyServiceException("元素名称重复。");
			}

			if (!string.IsNullOrEmpty(item.Id) && uriDict.ContainsKey(item.RelativeUri))
			{
				throw new TaxonomyServiceException("元素ID重复。");
			}

			keyDict.Add(item.Key, item);
			if (!string.IsNullOrEmpty(item.RelativeUri))
			{
				uriDict.Add(item.RelativeUri, item);
			}
		}

		/// <summary>
		/// Removes by the item's current Key and RelativeUri, so they must not have changed since
		/// the item was added.
		/// </summary>
		void ElementCollection_Removeing(Element item)
		{
			keyDict.Remove(item.Key);
			if (!string.IsNullOrEmpty(item.RelativeUri))
			{
				uriDict.Remove(item.RelativeUri);
			}
		}

		Dictionary<string, Element> uriDict;

		Dictionary<string, Element> keyDict;

		/// <summary>
		/// 根据uri返回元素
		/// </summary>
		/// <param name="uri"></param>
		/// <returns></returns>
		public Element GetElementByUri(string uri)
		{
			Element elm = null;
			uriDict.TryGetValue(uri, out elm);

			return elm;
		}


		public Element GetElementByKey(string key)
		{
			Element elm = null;
			keyDict.TryGetValue(key, out elm);

			return elm;
		}

		/// <summary>
		/// 更新字典，以提高效率
		/// </summary>
		public void UpdateDict()
		{
			if (uriDict == null)
			{
				uriDict = new Dictionary<string, Element>();
			}
			uriDict.Clear();
			foreach (Element item in this)
			{
				if (!string.IsNullOrEmpty(item.Id) && !uriDict.ContainsKey(item.RelativeUri))
				{
					uriDict.Add(item.RelativeUri, item);
				}
			}

			keyDict = this.Distinct(new ElementComparint()).ToDictionary(k => k.Key);
		}

		/// <summary>
		/// 自定义修改--根据替代组进行排序
		/// </summary>
		public List<Element> GetSubstitutionGroupList()
		{
			List<string> fileNamespaceList = DTS.FileManager.OtherFiles.GetFileNamespaces();
			//添加XSD和链接库引用的名称空间过滤器
			fileNamespaceList.Add("http://www.w3.org/2001/XMLSchema");
			fileNamespaceList.Add("http://www.xbrl.org/2003/XLink");

			List<Element> reElementNameList = new List<Element>();
			List<Element> tempElementList = new List<Element>();

			//去掉命名空间中在filterList中的元素
			foreach (Element element in this)
			{
				if (!fileNamespaceList.Contains(element.XBRLFile.FileNamespace))
				{
					//替代组xbrldt开头的统一放到最前面
					if (element.Key.StartsWith("xbrldt"))
					{
						tempElementList.Add(element);
					}
					else
					{
						reElementNameList.Add(element);
					}
				}
			}

			//将xbrldt开头的放到最前面显示
			reElementNameList.InsertRange(0, tempElementList);

			return reElementNameList;
		}

		/// <summary>
		/// Loads only named elements from files outside the XML Schema namespace.
		/// </summary>
		protected override bool CheckLoadItem(Element item)
		{
			return (!string.IsNullOrEmpty(item.Name))
				&& (item.XBRLFile.FileNamespace != "http://www.w3.org/2001/XMLSchema");
		}

		/// <summary>
		/// Indexes are rebuilt after the base class processes newly loaded files, so lookups see
		/// them.
		/// </summary>
		protected override void FileManagerFileLoaded(List<XBRLFile> list)
		{
			base.FileManagerFileLoaded(list);
			UpdateDict();
		}
	}

	/// <summary>
	/// 用来去除重复的元素
	/// </summary>
	[Serializable]
	public class ElementComparint : IEqualityComparer<Element>
	{

		#region IEqualityComparer<Element> Members

		/// <summary>
		/// Distinct treats two elements as duplicates only when both their hash codes and their Key
		/// agree, so grouping also depends on ToString giving matching text for equal keys.
		/// </summary>
		public bool Equals(Element x, Element y)
		{
			return x.Key == y.Key;
		}

		public int GetHashCode(Element obj)
		{
			return obj.ToString().GetHashCode();
		}

		#endregion
	}

}
