/*
 * Builds, loads and saves an XBRL instance document held in memory as contexts, units, top-level
 * facts, nested tuples and a footnote link, tied to a taxonomy set (DTS). Create starts an empty
 * document whose root carries namespace declarations taken from the taxonomy entry file. Load
 * parses an existing file through Init, which sorts each root child into a collection, and can
 * then load the DTS that the schemaRef points to. Once a DTS is set, AnalyseDTS maps dimension
 * keys to default domain-member locators by following dimension-default arcs and climbing to the
 * axis with FindAxis. SaveAs clears the root and rebuilds it from the in-memory objects, writing
 * only referenced contexts and units and only facts that have a value.
 */
#region Using Directives
using static CaltaFen.XBRL.TaxonomyService.CommonConst;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;

#endregion

namespace CaltaFen.XBRL.InstanceService
{
	/// <summary>
	/// Defines the <see cref="Instance" />
	/// </summary>
	[Serializable]
	public class Instance
	{
		/// <summary>
		/// Defines the rootPath
		/// </summary>
		private Uri rootPath;

		/// <summary>
		/// Gets the DTS
		/// </summary>
		public TaxonomyService.DTS DTS { get; private set; }

		/// <summary>
		/// Gets the SchemaRef
		/// </summary>
		public SchemaRef SchemaRef { get; private set; }

		/// <summary>
		/// Gets the ContextList
		/// </summary>
		public ContextCollection ContextList { get; private set; }

		/// <summary>
		/// Gets the UnitList
		/// </summary>
		public UnitCollection UnitList { get; private set; }

		/// <summary>
		/// Gets the FactList
		/// </summary>
		public FactCollection FactList { get; private set; }

		/// <summary>
		/// Gets the TupleList
		/// </summary>
		public TupleCollection TupleList { get; private set; }

		/// <summary>
		/// Gets the AllFactList
		/// </summary>
		public IEnumerable<Fact> AllFactList
		{
			// Builds a new list on every call, so changing the result does not change the
			// instance. Top-level facts come first, then the facts of each tuple depth-first.
			get
			{
				List<Fact> allfacts = new List<Fact>();
				allfacts.AddRange(this.FactList);

				foreach (Tuple tuple in this.TupleList)
				{
					this.RecursiveFact(tuple, ref allfacts);
				}

				return allfacts;
			}
		}

		/// <summary>
		/// The RecursiveFact
		/// </summary>
		/// <param name="tuple">The tuple<see cref="Tuple"/></param>
		/// <param name="result">The result<see cref="List{Fact}"/></param>
		private void RecursiveFact(Tuple tuple, ref List<Fact> result)
		{
			// A tuple's own facts are added before its subtuples are visited, giving pre-order.
			// The depth is unbounded and follows the nesting that was read from the document.
			foreach (var item in tuple.FactList)
			{
				result.Add(item);
			}

			foreach (var subtuple in tuple.TupleList)
			{
				this.RecursiveFact(subtuple, ref result);
			}
		}

		/// <summary>
		/// Gets the FootnoteLink
		/// </summary>
		public FootnoteLink FootnoteLink { get; private set; }

		/// <summary>
		/// Gets the File
		/// </summary>
		public TaxonomyService.XBRLFile File { get; private set; }

		/// <summary>
		/// Gets the DimesionDefualtKey
		/// </summary>
		public Dictionary<string, TaxonomyService.Loc> DimesionDefualtKey { get; private set; }

		/// <summary>
		/// Initializes static members of the <see cref="Instance"/> class.
		/// </summary>
		static Instance()
		{
			// Registers this assembly with NodeFactory before any instance exists, because
			// CreateObject and WriteXmlNode are called below with types declared in it.
			TaxonomyService.NodeFactory.LoadDll(System.Reflection.Assembly.Load("CaltaFen.XBRL.InstanceService"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Instance"/> class.
		/// </summary>
		/// <param name="savePath">The savePath<see cref="string"/></param>
		private Instance(string savePath)
		{
			// The trailing backslash makes the Uri a directory, so relative names resolve inside
			// it. For example, "C:\data" becomes "C:\data\", and "instance.xml" then resolves to
			// C:\data\instance.xml; without the backslash it would resolve to C:\instance.xml.
			rootPath = new Uri(savePath + "\\");

			// Each collection keeps a back-reference to this instance.
			ContextList = new ContextCollection(this);
			UnitList = new UnitCollection(this);
			FactList = new FactCollection(this);
			TupleList = new TupleCollection(this);
			this.DimesionDefualtKey = new Dictionary<string, TaxonomyService.Loc>();
		}

		/// <summary>
		/// The Create
		/// </summary>
		/// <param name="config">The config<see cref="TaxonomyService.IConfig"/></param>
		/// <param name="xsdFile">The xsdFile<see cref="string"/></param>
		/// <returns>The <see cref="Instance"/></returns>
		public static Instance Create(TaxonomyService.IConfig config, string xsdFile)
		{
			// The directory of the xsd becomes the root, and the new instance is named
			// instance.xml there; nothing is written to disk until Save or SaveAs. The lambda
			// reads rootPath when it is called, so a later move by SaveAs is seen by the file.
			Instance ins = new Instance(Path.GetDirectoryName(xsdFile));
			ins.DTS = TaxonomyService.DTS.Load(xsdFile, config);
			ins.File = new TaxonomyService.XBRLFile(ins.DTS, new Uri(ins.rootPath, "instance.xml"), TaxonomyService.FileType.Instance, () =>
			{
				return ins.rootPath;
			});

			ins.DimesionDefualtKey = AnalyseDTS(ins.DTS);

			// The href is the URL-encoded relative Uri of the taxonomy entry file; the
			// single-argument Load decodes it with UrlDecode.
			ins.SchemaRef = new SchemaRef
			{
				Type = TaxonomyService.XlinkTypeEnum.simple,
				Href = HttpUtility.UrlEncode(ins.DTS.FileManager.PointFile.RelativeUri)
			};

			// This replaces the file's document with a fresh one whose root element xbrli:xbrl is
			// in the XBRL instance namespace.
			XmlDataDocument doc = new XmlDataDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
			doc.AppendChild(doc.CreateElement("xbrli:xbrl", "http://www.xbrl.org/2003/instance"));
			ins.File.Document = doc;

			// xsi, iso4217 and xbrldi are declared only when no prefix is mapped to their
			// namespace yet. The entry file's own prefixes are then added without that check.
			if (string.IsNullOrEmpty(ins.File.GetPrefixOfNamespace("http://www.w3.org/2001/XMLSchema-instance")))
				ins.File.AddPrefixAndNamespace("xsi", "http://www.w3.org/2001/XMLSchema-instance");

			doc.DocumentElement.SetAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", XmlConst.SchemaLocation);

			if (string.IsNullOrEmpty(ins.File.GetPrefixOfNamespace("http://www.xbrl.org/2003/iso4217")))
				ins.File.AddPrefixAndNamespace("iso4217", "http://www.xbrl.org/2003/iso4217");

			if (string.IsNullOrEmpty(ins.File.GetPrefixOfNamespace("http://xbrl.org/2006/xbrldi")))
				ins.File.AddPrefixAndNamespace("xbrldi", "http://xbrl.org/2006/xbrldi");

			foreach (KeyValuePair<string, string> item in ins.DTS.FileManager.PointFile.GetAllPrefixNamespace())
			{
				ins.File.AddPrefixAndNamespace(item.Key, item.Value);
			}

			// Starts with an empty footnote link under the standard link role; SaveAs writes it
			// only once it has locators.
			ins.FootnoteLink = new FootnoteLink(ins.DTS, "http://www.xbrl.org/2003/role/link");

			return ins;
		}

		/// <summary>
		/// The CreateInsHead
		/// </summary>
		/// <param name="doc">The doc<see cref="XmlDocument"/></param>
		/// <param name="dts">The dts<see cref="TaxonomyService.DTS"/></param>
		public static void CreateInsHead(XmlDocument doc, TaxonomyService.DTS dts)
		{
			// Writes the same head as Create, but as plain xmlns attributes on a caller-supplied
			// document and without an Instance. The document must be empty, since XmlDocument
			// rejects a second root element.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
			doc.AppendChild(doc.CreateElement("xbrli:xbrl", "http://www.xbrl.org/2003/instance"));

			doc.DocumentElement.SetAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			doc.DocumentElement.SetAttribute("schemaLocation", "http://www.w3.org/2001/XMLSchema-instance", XmlConst.SchemaLocation);
			doc.DocumentElement.SetAttribute("xmlns:iso4217", "http://www.xbrl.org/2003/iso4217");
			doc.DocumentElement.SetAttribute("xmlns:xbrldi", "http://xbrl.org/2006/xbrldi");

			foreach (KeyValuePair<string, string> item in dts.FileManager.PointFile.GetAllPrefixNamespace())
			{
				doc.DocumentElement.SetAttribute("xmlns:" + item.Key, item.Value);
			}
		}

		/// <summary>
		/// The Load
		/// </summary>
		/// <param name="config">The config<see cref="TaxonomyService.IConfig"/></param>
		/// <param name="xmlFile">The xmlFile<see cref="string"/></param>
		/// <param name="dts">The dts<see cref="TaxonomyService.DTS"/></param>
		/// <returns>The <see cref="Instance"/></returns>
		public static Instance Load(TaxonomyService.IConfig config, string xmlFile, TaxonomyService.DTS dts)
		{
			// Init runs while DTS is still null, so a fallback footnote link created there
			// receives a null DTS.
			Instance ins = new Instance(Path.GetDirectoryName(xmlFile));
			ins.File = new TaxonomyService.XBRLFile(dts, new Uri(xmlFile), TaxonomyService.FileType.Instance, () =>
			{
				return ins.rootPath;
			});
			ins.File.Document.Load(xmlFile);
			ins.Init();
			ins.DTS = dts;
			// With a null dts the dimension map stays as the empty dictionary the constructor
			// made.
			if (dts != null)
				ins.DimesionDefualtKey = AnalyseDTS(dts);
			return ins;
		}

		/// <summary>
		/// The Load
		/// </summary>
		/// <param name="config">The config<see cref="TaxonomyService.IConfig"/></param>
		/// <param name="xmlFile">The xmlFile<see cref="string"/></param>
		/// <returns>The <see cref="Instance"/></returns>
		public static Instance Load(TaxonomyService.IConfig config, string xmlFile)
		{
			// Parses the file first without a taxonomy, only to learn the schemaRef. If the file
			// has no schemaRef, SchemaRef is null and the next line throws.
			Instance ins = Load(config, xmlFile, null);

			// The decoded href is resolved against the instance file. For example, "tax/e.xsd"
			// from C:\r\a.xml gives C:\r\tax\e.xsd. If no file exists at that local path, as with
			// an http href, the original string is passed to DTS.Load.
			Uri dtsfileuri = new Uri(ins.File.URI, System.Web.HttpUtility.UrlDecode(ins.SchemaRef.Href));
			string dtsfile = dtsfileuri.LocalPath;
			if (!System.IO.File.Exists(dtsfile))
				dtsfile = dtsfileuri.OriginalString;

			ins.DTS = TaxonomyService.DTS.Load(dtsfile, config);
			if (ins.DTS != null)
				ins.DimesionDefualtKey = AnalyseDTS(ins.DTS);
			return ins;
		}

		/// <summary>
		/// The Init
		/// </summary>
		private void Init()
		{
			// Contexts and units are matched by the root's prefix, or by bare names when the root
			// has none. Linkbase elements are matched by the prefix mapped to the linkbase
			// namespace. All matching compares literal qualified names.
			string prefix = File.Document.DocumentElement.Prefix;
			string sreflinkprefix = File.GetPrefixOfNamespace("http://www.xbrl.org/2003/linkbase");

			foreach (XmlNode node in File.Document.DocumentElement)
			{
				if (node.Name == sreflinkprefix + ":schemaRef")
				{
					this.SchemaRef = (SchemaRef)TaxonomyService.NodeFactory.CreateObject(typeof(SchemaRef), node, File);
					continue;
				}

				if (node.Name == prefix + ":context" || (String.IsNullOrEmpty(prefix) && node.Name == "context"))
				{
					ContextList.Add((Context)TaxonomyService.NodeFactory.CreateObject(typeof(Context), node, File));
					continue;
				}

				if (node.Name == prefix + ":unit" || (String.IsNullOrEmpty(prefix) && node.Name == "unit"))
				{
					UnitList.Add((Unit)TaxonomyService.NodeFactory.CreateObject(typeof(Unit), node, File));
					continue;
				}

				if (node.Name == sreflinkprefix + ":footnoteLink")
				{
					this.FootnoteLink = (FootnoteLink)TaxonomyService.NodeFactory.CreateObject(typeof(FootnoteLink), node, File);
					this.FootnoteLink.MasterInit();
					continue;
				}

				// roleRef and arcroleRef are dropped, and since SaveAs clears the root, they are
				// not written back.
				if (node.Name == sreflinkprefix + ":roleRef" || node.Name == sreflinkprefix + ":arcroleRef")
				{
					continue;
				}

				// The order of the checks matters: whatever remains without a contextRef is read
				// as a tuple, and anything with one as a fact. Only these top-level facts get
				// their Instance back-reference set.
				if (node.Attributes == null || node.Attributes["contextRef"] == null)
				{
					Tuple tuple = RecursiveAddTuple(node);
					TupleList.Add(tuple);
					continue;
				}

				Fact fact = (Fact)TaxonomyService.NodeFactory.CreateObject(typeof(Fact), node, File);
				fact.Instance = this;
				this.FactList.Add(fact);
			}

			// Ensures FootnoteLink is never null after loading, so SaveAs can read LocList.
			if (this.FootnoteLink == null)
				this.FootnoteLink = new FootnoteLink(this.DTS, "http://www.xbrl.org/2003/role/link");
		}

		/// <summary>
		/// The RecursiveAddTuple
		/// </summary>
		/// <param name="node">The node<see cref="XmlNode"/></param>
		/// <returns>The <see cref="Tuple"/></returns>
		private Tuple RecursiveAddTuple(XmlNode node)
		{
			// Only element children are examined, each classified by the same contextRef rule.
			// Facts inside tuples are not given an Instance back-reference here.
			Tuple tuple = (Tuple)TaxonomyService.NodeFactory.CreateObject(typeof(Tuple), node, File);

			foreach (XmlNode item in node.ChildNodes)
			{
				if (item.NodeType == XmlNodeType.Element)
				{
					if (item.Attributes == null || item.Attributes["contextRef"] == null)
					{
						tuple.TupleList.Add(this.RecursiveAddTuple(item));
					}
					else
					{
						tuple.Add((Fact)TaxonomyService.NodeFactory.CreateObject(typeof(Fact), item, File));
					}
				}
			}

			return tuple;
		}

		/// <summary>
		/// The AnalyseDTS
		/// </summary>
		/// <param name="curDTS">The curDTS<see cref="TaxonomyService.DTS"/></param>
		/// <returns>The <see cref="Dictionary{String, TaxonomyService.Loc}"/></returns>
		private static Dictionary<string, TaxonomyService.Loc> AnalyseDTS(TaxonomyService.DTS curDTS)
		{
			// When several dimension-default arcs yield the same key, the first one wins and later
			// ones are ignored; empty keys are skipped.
			Dictionary<string, TaxonomyService.Loc> dimesionDefualtKey = new Dictionary<string, TaxonomyService.Loc>();

			foreach (TaxonomyService.DefinitionLink definitionLink in curDTS.DefinitionLinkList)
			{
				foreach (TaxonomyService.DefinitionArc arc in definitionLink.ArcList)
				{
					if (arc.Arcrole == "http://xbrl.org/int/dim/arcrole/dimension-default")
					{
						TaxonomyService.Loc curLoc = arc.GetLoc();
						if (TaxonomyService.Element.IsDomainMember(curLoc.Element))
						{
							TaxonomyService.Loc parentLoc = arc.GetParentLoc();
							string dimesionkey = GetDimensionKey(curLoc, parentLoc);

							if (!string.IsNullOrEmpty(dimesionkey) && !dimesionDefualtKey.ContainsKey(dimesionkey))
							{
								dimesionDefualtKey.Add(dimesionkey, curLoc);
							}
						}
					}
				}
			}

			return dimesionDefualtKey;
		}

		/// <summary>
		/// The GetDimensionKey
		/// </summary>
		/// <param name="curLoc">The curLoc<see cref="TaxonomyService.Loc"/></param>
		/// <param name="parentLoc">The parentLoc<see cref="TaxonomyService.Loc"/></param>
		/// <returns>The <see cref="string"/></returns>
		public static string GetDimensionKey(TaxonomyService.Loc curLoc, TaxonomyService.Loc parentLoc)
		{
			// Climbs from the parent locator to the nearest dimension item. For example, an axis
			// key "X" and member key "M" give "X-M"; if no axis is found, the key is just "M".
			TaxonomyService.Loc axis = FindAxis(parentLoc, 0);
			if (axis == null)
				return curLoc.Element.Key;
			else
				return axis.Element.Key + "-" + curLoc.Element.Key;
		}

		/// <summary>
		/// The FindAxis
		/// </summary>
		/// <param name="curLoc">The curLoc<see cref="TaxonomyService.Loc"/></param>
		/// <param name="level">The level<see cref="int"/></param>
		/// <returns>The <see cref="TaxonomyService.Loc"/></returns>
		private static TaxonomyService.Loc FindAxis(TaxonomyService.Loc curLoc, int level)
		{
			// Levels 0 to 20 are examined, at most 21 locators, so a cyclic arc chain ends with
			// null instead of endless recursion.
			if (level > 20)
				return null;

			if (curLoc == null || curLoc.Element == null)
				return null;

			// The substitution group is compared as the literal string with the xbrldt prefix.
			if (curLoc.Element.SubstitutionGroup == "xbrldt:dimensionItem")
				return curLoc;

			// Only the first arc is followed, because the loop returns on its first pass; a
			// locator with no arcs yields null.
			foreach (TaxonomyService.Arc arc in curLoc.GetArc())
			{
				TaxonomyService.Loc parentLoc = arc.GetParentLoc();
				return FindAxis(parentLoc, level + 1);
			}

			return null;
		}

		/// <summary>
		/// The Save
		/// </summary>
		public void Save()
		{
			// Writes back to the current file's local path.
			this.SaveAs(File.URI.LocalPath);
		}

		/// <summary>
		/// The SaveAs
		/// </summary>
		/// <param name="path">The path<see cref="string"/></param>
		public void SaveAs(string path)
		{
			// The ToArray snapshot is needed because removing children from the live ChildNodes
			// list while enumerating it would skip nodes. Anything that is not modeled in memory
			// is lost here.
			foreach (var node in File.Document.DocumentElement.ChildNodes.OfType<XmlNode>().ToArray())
			{
				File.Document.DocumentElement.RemoveChild(node);
			}

			// Makes the path from the save location to the entry file relative. For example,
			// saving C:\out\a.xml with the entry at C:\out\tax\e.xsd gives "tax/e.xsd". Across
			// drives or schemes the result stays absolute, which the ":/" check detects.
			Uri relativeUri = new Uri(path).MakeRelativeUri(DTS.FileManager.PointFile.URI);

			string href = String.Empty;
			if (relativeUri.OriginalString.Contains(":/"))
			{
				var u = new Uri(HttpUtility.UrlDecode(relativeUri.OriginalString));
				href = u.AbsoluteUri;
			}
			else
			{
				href = relativeUri.OriginalString;
			}
			// The href is lowercased, so "Tax/E.xsd" is written as "tax/e.xsd".
			this.SchemaRef.Href = href.ToLower();
			TaxonomyService.NodeFactory.WriteXmlNode(typeof(SchemaRef), this.File, SchemaRef);

			Dictionary<string, string> contextDic;
			Dictionary<string, string> unitDic;

			// Keeps only contexts and units referenced by some fact, tuple facts included. A
			// unitRef counts only when the same fact also has a contextRef.
			ValidContextAndUnit(out contextDic, out unitDic);

			foreach (Context context in ContextList)
			{
				if (contextDic.ContainsKey(context.Id))
					TaxonomyService.NodeFactory.WriteXmlNode(typeof(Context), this.File, context);
			}

			foreach (Unit unit in UnitList)
			{
				if (unitDic.ContainsKey(unit.Id))
					TaxonomyService.NodeFactory.WriteXmlNode(typeof(Unit), this.File, unit);
			}

			// Facts whose Value is null or empty are left out of the file but stay in FactList.
			foreach (Fact fact in FactList)
			{
				if (!string.IsNullOrEmpty(fact.Value))
				{
					XmlNode node = TaxonomyService.NodeBase.CreateXmlElement(this.File.Document, fact.Name, null);
					this.File.Document.DocumentElement.AppendChild(node);
					TaxonomyService.NodeFactory.WriteXmlNode(typeof(Fact), this.File, node, fact);
				}
			}

			// Tuples are written after all top-level facts, and the footnote link comes last.
			foreach (Tuple tuple in TupleList)
			{
				this.WriteNestedTuple(this.File.Document.DocumentElement, tuple);
			}

			if (this.FootnoteLink.LocList.Count > 0)
				TaxonomyService.NodeFactory.WriteXmlNode(typeof(FootnoteLink), this.File, FootnoteLink);

			// After saving, the file's relative Uri is just the file name. rootPath follows the
			// new directory, so the lambda given to XBRLFile reports it.
			this.File.Document.Save(path);
			this.File.RelativeUri = Path.GetFileName(path);

			if (Path.GetDirectoryName(path) + "\\" != rootPath.LocalPath)
				rootPath = new Uri(Path.GetDirectoryName(path) + "\\");
		}

		/// <summary>
		/// The WriteNestedTuple
		/// </summary>
		/// <param name="parent">The parent<see cref="XmlNode"/></param>
		/// <param name="tuple">The tuple<see cref="Tuple"/></param>
		private void WriteNestedTuple(XmlNode parent, Tuple tuple)
		{
			// The tuple element is always appended, so a tuple whose facts are all empty is still
			// written as an empty element.
			XmlNode node = TaxonomyService.NodeBase.CreateXmlElement(this.File.Document, tuple.Name, null);
			parent.AppendChild(node);
			TaxonomyService.NodeFactory.WriteXmlNode(typeof(Tuple), this.File, node, tuple);

			// The direct facts of the tuple are written first, then its nested tuples
			// recursively.
			foreach (Fact fact in tuple.FactList)
			{
				// Empty facts are skipped here, as they are at the top level.
				if (!string.IsNullOrEmpty(fact.Value))
				{
					XmlNode chilnNode = TaxonomyService.NodeBase.CreateXmlElement(this.File.Document, fact.Name, null);
					node.AppendChild(chilnNode);
					TaxonomyService.NodeFactory.WriteXmlNode(typeof(Fact), this.File, chilnNode, fact);
				}
			}

			foreach (Tuple subtuple in tuple.TupleList)
			{
				this.WriteNestedTuple(node, subtuple);
			}
		}

		/// <summary>
		/// The ValidContextAndUnit
		/// </summary>
		/// <param name="contextDic">The contextDic<see cref="System.Collections.Generic.Dictionary{System.String,System.String}"/></param>
		/// <param name="unitDic">The unitDic<see cref="System.Collections.Generic.Dictionary{System.String,System.String}"/></param>
		private void ValidContextAndUnit(out System.Collections.Generic.Dictionary<string, string> contextDic, out System.Collections.Generic.Dictionary<string, string> unitDic)
		{
			// Both dictionaries serve as sets of ids; every value is null.
			contextDic = new System.Collections.Generic.Dictionary<string, string>();
			unitDic = new System.Collections.Generic.Dictionary<string, string>();

			foreach (var fact in this.AllFactList)
			{
				if (!string.IsNullOrEmpty(fact.ContextRef))
				{
					if (!contextDic.ContainsKey(fact.ContextRef))
						contextDic.Add(fact.ContextRef, null);

					if (!string.IsNullOrEmpty(fact.UnitRef) && !unitDic.ContainsKey(fact.UnitRef))
						unitDic.Add(fact.UnitRef, null);
				}
			}
		}
	}
}
