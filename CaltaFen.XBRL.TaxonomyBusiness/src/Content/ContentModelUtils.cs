/*
 * Gathers XML Schema and XBRL declarations (types, attributes, attribute groups, groups, elements)
 * from a DTS, resolves simple and complex types by namespace and local name, and supplies small
 * string and facet helpers. Collectors start either from every file in the DTS file manager or
 * from a file's descendant-and-self schemas, and most of them drop schemas whose target namespace
 * is one of the four XBRL or XLink namespaces that IsXbrlStdNsUri also tests. GetContentType and
 * GetSimpleType map a namespace to one file and then search that file plus everything reachable
 * through ChildNodes, gathered by GetIncludedAndSelfSchemas. The methods keep no state between
 * calls, and DTypeBase equality relies on StrEquals.
 */
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Collections.Generic;


namespace CaltaFen.XBRL.TaxonomyBusiness.Content
{
    public class ContentModelUtils
    {
        /// <summary>
        /// True when dType1 is dType2 or any base reached by walking dType2.GetBase() up to null.
        /// </summary>
        public static bool IsAncestorOrSelf(DType dType1, DType dType2)
        {
            // Null on either side gives false; this is also where the recursion stops once
            // dType2's base chain runs out without meeting dType1.
            if (dType1 == null || dType2 == null)
                return false;
            // Only dType2 is walked upward, so the test has a direction: if a is a base of b, then
            // (a, b) is true but (b, a) is false.
            if (dType1.IsSame(dType2))
                return true;
            DType baseDType = dType2.GetBase();
            return IsAncestorOrSelf(dType1, baseDType);
        }


        /// <summary>
        /// XBRL实例架构中的复杂类型, 以及DTS所有文件中内容为simpleContent的complexType
        /// </summary>
        public static DType[] GetSimpleContents(XBRLFile xbrlFile)
        {
            List<DType> simpleContents = new List<DType>();

            // Falls back to a namespace-only DType when the instance schema is not loaded in the
            // DTS.
            XBRLFile xbrlStdSchemaFile = xbrlFile.DTS.GetXbrlFile("http://www.xbrl.org/2003/instance");
            // The standard instance complex types come first in the result, ahead of any
            // schema-defined types.
            foreach (var xbrlDictItemType in DType.XBRL_INSTANCE_COMPLEX_TYPE_LOCAL_NAMES)
            {
                simpleContents.Add(xbrlStdSchemaFile != null ? new DType(xbrlStdSchemaFile, xbrlDictItemType) : new DType("http://www.xbrl.org/2003/instance", xbrlDictItemType));
            }
            // This loop covers every file in the DTS, not only xbrlFile and its descendants, so
            // the xbrlFile argument matters only for reaching the DTS.
            foreach (XBRLFile file in xbrlFile.DTS.FileManager.AllFiles)
            {
                string namespaceUri = file.GetTargetNamespaceOfIncludingSchema();
                // Skips schemas whose target namespace is one of the XBRL or XLink standard
                // namespaces; a null or empty namespace is always included.
                if (String.IsNullOrEmpty(namespaceUri) || (!"http://www.xbrl.org/2003/instance".Equals(namespaceUri) && !"http://www.xbrl.org/2003/linkbase".Equals(namespaceUri)
                        && !"http://www.xbrl.org/2003/XLink".Equals(namespaceUri) && !"http://www.w3.org/1999/xlink".Equals(namespaceUri)))
                {
                    foreach (ComplexType type in file.GetContentTypes())
                    {
                        // The simpleContent case named in the summary above.
                        if (type.GetContentType() == ComplexType.ContentType.SimpleContent)
                            simpleContents.Add(new DType(file, type.Name));
                    }
                }
            }
            // Duplicates are not removed; a type reached through two files appears twice.
            return simpleContents.ToArray();
        }


        /// <summary>
        /// 当前schema及其所有后代schema中符合条件的complexType
        /// </summary>
        public static DType[] GetComplexContents(XBRLFile xbrlFile)
        {
            List<DType> complexContents = new List<DType>();
            foreach (XBRLFile file in xbrlFile.GetDescendantAndSelfSchemas())
            {
                string namespaceUri = file.GetTargetNamespaceOfIncludingSchema();
                if (String.IsNullOrEmpty(namespaceUri) || (!"http://www.xbrl.org/2003/instance".Equals(namespaceUri) && !"http://www.xbrl.org/2003/linkbase".Equals(namespaceUri)
                        && !"http://www.xbrl.org/2003/XLink".Equals(namespaceUri) && !"http://www.w3.org/1999/xlink".Equals(namespaceUri)))
                {
                    foreach (ComplexType type in file.GetContentTypes())
                    {
                        // In the starting file any complexContent type counts; in descendants
                        // the type must also have content.
                        if ((file == xbrlFile && type.GetContentType() == ComplexType.ContentType.ComplexContent)
                            || type.HasContent && type.GetContentType() == ComplexType.ContentType.ComplexContent)
                            complexContents.Add(new DType(type.XBRLFile, type.Name));
                    }
                }
            }
            return complexContents.ToArray();
        }


        /// <summary>
        /// Builds the list in three parts: XML Schema built-ins as namespace-only DTypes, never
        /// tied to a file; then the XBRL instance simple types, falling back to namespace-only
        /// DTypes as in GetSimpleContents; then named simple types from xbrlFile and its
        /// descendants, with the standard namespaces filtered out.
        /// </summary>
        public static DType[] GetSimpleTypes(XBRLFile xbrlFile)
        {
            List<DType> simpleTypes = new List<DType>();
            foreach (var xmlSchemaSimpleTypeLocalName in DType.XML_SCHEMA_SIMPLE_TYPE_LOCAL_NAMES)
            {
                simpleTypes.Add(new DType("http://www.w3.org/2001/XMLSchema", xmlSchemaSimpleTypeLocalName));
            }

            {
                XBRLFile xbrlStdSchemaFile = xbrlFile.DTS.GetXbrlFile("http://www.xbrl.org/2003/instance");
                foreach (var xbrlSchemaSimpleTypeLocalName in DType.XBRL_INSTANCE_SIMPLE_TYPE_LOCAL_NAMES)
                {
                    simpleTypes.Add(xbrlStdSchemaFile != null ? new DType(xbrlStdSchemaFile, xbrlSchemaSimpleTypeLocalName) : new DType("http://www.xbrl.org/2003/instance", xbrlSchemaSimpleTypeLocalName));
                }
            }

            //主schemaFile及其它所有子子孙孙可达文件中schema中的公共simpleType
            foreach (var file in xbrlFile.GetDescendantAndSelfSchemas())
            {
                string namespaceUri = file.GetTargetNamespaceOfIncludingSchema();
                if (String.IsNullOrEmpty(namespaceUri) || (!"http://www.xbrl.org/2003/instance".Equals(namespaceUri) && !"http://www.xbrl.org/2003/linkbase".Equals(namespaceUri)
                        && !"http://www.xbrl.org/2003/XLink".Equals(namespaceUri) && !"http://www.w3.org/1999/xlink".Equals(namespaceUri)))
                {
                    foreach (SimpleType type in file.GetSimpleTypes())
                    {
                        simpleTypes.Add(new DType(file, type.Name));
                    }
                }
            }
            return simpleTypes.ToArray();
        }


        /// <summary>
        /// Unlike GetElementDecls, no namespace filter is applied, so attributes from
        /// standard-namespace schemas among the descendants are included.
        /// </summary>
        public static List<CaltaFen.XBRL.TaxonomyService.Attribute> GetAttrDecls(XBRLFile xbrlFile)
        {
            List<CaltaFen.XBRL.TaxonomyService.Attribute> attrDecls = new List<CaltaFen.XBRL.TaxonomyService.Attribute>();
            foreach (XBRLFile childFile in xbrlFile.GetDescendantAndSelfSchemas())
            {
                attrDecls.AddRange(childFile.GetAttrDecls());
            }
            return attrDecls;
        }


        /// <summary>
        /// Same walk as GetAttrDecls, with no namespace filter.
        /// </summary>
        public static List<AttributeGroup> GetAttrGroupDecls(XBRLFile xbrlFile)
        {
            List<AttributeGroup> attrGroupDecls = new List<AttributeGroup>();
            foreach (XBRLFile childFile in xbrlFile.GetDescendantAndSelfSchemas())
            {
                attrGroupDecls.AddRange(childFile.GetAttrGroupDecls());
            }
            return attrGroupDecls;
        }

        public static List<CaltaFen.XBRL.TaxonomyService.Group> GetGroupDecls(XBRLFile xbrlFile)
        {
            List<CaltaFen.XBRL.TaxonomyService.Group> groupDeclarations = new List<CaltaFen.XBRL.TaxonomyService.Group>();
            // Unlike the other collectors, this scans every file in the DTS and keeps only the
            // editable ones.
            foreach (XBRLFile childFile in xbrlFile.DTS.FileManager.AllFiles)
            {
                if (!childFile.ReadOnly)
                {
                    groupDeclarations.AddRange(childFile.GetGroupDecls());
                }
            }
            return groupDeclarations;
        }


        /// <summary>
        /// Null-safe ordinal equality: two nulls are equal, a null and a non-null are not.
        /// </summary>
        public static bool StrEquals(string strValue1, string strValue2)
        {
            // Example: ("a", "a") is true, (null, null) is true, and (null, "") is false because
            // the empty string is not null; DTypeBase sidesteps that last case by storing empty
            // names as null.
            return (strValue1 != null && strValue1.Equals(strValue2) || (strValue1 == null && strValue2 == null));
        }

        public static bool GetFixed(Facet facet)
        {
            // An unset value reads as not fixed, so a missing IsFixed and "false" give the same
            // result.
            if (string.IsNullOrEmpty(facet.IsFixed))
            {
                return false;
            }
            // Throws FormatException if IsFixed holds anything other than a true/false spelling.
            return bool.Parse(facet.IsFixed);
        }


        public static void SetFixed(Facet getFacet, bool boolean)
        {
            // Writes "True" or "False", which GetFixed can parse back.
            getFacet.SetFixed(boolean.ToString());
        }

        /// <summary>
        /// Null gives false; the comparison is ordinal and case-sensitive, so a namespace differing
        /// only in letter case is not treated as standard.
        /// </summary>
        public static bool IsXbrlStdNsUri(string typeNamespaceUri)
        {
            return typeNamespaceUri != null && ("http://www.xbrl.org/2003/instance".Equals(typeNamespaceUri)
                                                || "http://www.xbrl.org/2003/linkbase".Equals(typeNamespaceUri)
                                                || "http://www.xbrl.org/2003/XLink".Equals(typeNamespaceUri)
                                                || "http://www.w3.org/1999/xlink".Equals(typeNamespaceUri));
        }

        /// <summary>
        /// Returns null when either name is null, when no file is registered for the namespace, or
        /// when no reachable file defines the local name.
        /// </summary>
        public static ComplexType GetContentType(XBRLFileManager fileManager, string nameSpace, string localName)
        {
            if (nameSpace == null || localName == null)
            {
                return null;
            }
            // Only the one file returned for the namespace is the starting point; other files are
            // reached solely through its ChildNodes.
            var xbrlFile = fileManager.GetFileByNameSpace(nameSpace);
            if (xbrlFile == null)
            {
                return null;
            }
            // Searches the namespace's file and all files reachable through ChildNodes; the set
            // gives no fixed order, so with duplicate names which one is returned is undefined.
            var includedAndSelfSchemas = GetIncludedAndSelfSchemas(xbrlFile);
            foreach (var includedAndSelfSchema in includedAndSelfSchemas)
            {
                ComplexType type = includedAndSelfSchema.GetContentTypeByName(localName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }


        /// <summary>
        /// The result holds the start file plus every file reachable through ChildNodes at any
        /// depth; each call begins with a fresh, empty path stack.
        /// </summary>
        public static HashSet<XBRLFile> GetIncludedAndSelfSchemas(XBRLFile xbrlFile)
        {
            HashSet<XBRLFile> xbrlFileSet = new HashSet<XBRLFile>();

            GetIncludedAndSelfSchemasSub(xbrlFile, xbrlFileSet, new System.Collections.Stack());

            return xbrlFileSet;
        }


        /// <summary>
        /// The stack holds the current path, cutting recursion on cyclic includes; the set still
        /// stops no repeated visits through different paths.
        /// </summary>
        private static void GetIncludedAndSelfSchemasSub(XBRLFile xbrlFile, HashSet<XBRLFile> xbrlFileSet, System.Collections.Stack stack)
        {
            // Example: if A lists B as a child and B lists A, the walk pushes A, then B, finds A
            // already on the stack and returns, leaving the set {A, B}.
            if (stack.Contains(xbrlFile))
            {
                return;
            }
            stack.Push(xbrlFile);
            try
            {
                if (!xbrlFileSet.Contains(xbrlFile))
                {
                    xbrlFileSet.Add(xbrlFile);
                }
                foreach (XBRLFile childNode in xbrlFile.ChildNodes)
                    GetIncludedAndSelfSchemasSub(childNode, xbrlFileSet, stack);
            }
            finally
            {
                // Popping in finally keeps the stack equal to the current path even if a child
                // visit throws, so a file reached again from a sibling branch is not taken for a
                // cycle.
                stack.Pop();
            }
        }


        /// <summary>
        /// Mirrors GetContentType but asks each reachable file for a simple type; the same
        /// unordered set makes the pick among duplicate names undefined.
        /// </summary>
        public static SimpleType GetSimpleType(XBRLFileManager fileManager, string nameSpace, string localName)
        {
            if (nameSpace == null || localName == null)
            {
                return null;
            }
            var xbrlFile = fileManager.GetFileByNameSpace(nameSpace);
            if (xbrlFile == null)
            {
                return null;
            }
            var includedAndSelfSchemas = GetIncludedAndSelfSchemas(xbrlFile);
            foreach (var includedAndSelfSchema in includedAndSelfSchemas)
            {
                SimpleType simpleType = includedAndSelfSchema.GetSimpleTypeByName(localName);
                if (simpleType != null)
                {
                    return simpleType;
                }
            }
            return null;
        }


        /// <summary>
        /// Elements come from xbrlFile and its descendant schemas, skipping schemas in the standard
        /// XBRL and XLink namespaces.
        /// </summary>
        public static List<Element> GetElementDecls(XBRLFile xbrlFile)
        {
            List<Element> elementDeclarations = new List<Element>();
            foreach (XBRLFile childFile in xbrlFile.GetDescendantAndSelfSchemas())
            {
                string namespaceUri = childFile.GetTargetNamespaceOfIncludingSchema();
                if (String.IsNullOrEmpty(namespaceUri) || (!"http://www.xbrl.org/2003/instance".Equals(namespaceUri) && !"http://www.xbrl.org/2003/linkbase".Equals(namespaceUri)
                        && !"http://www.xbrl.org/2003/XLink".Equals(namespaceUri) && !"http://www.w3.org/1999/xlink".Equals(namespaceUri)))
                {
                    elementDeclarations.AddRange(childFile.GetElementDecls());
                }
            }
            return elementDeclarations;
        }

    }
}
