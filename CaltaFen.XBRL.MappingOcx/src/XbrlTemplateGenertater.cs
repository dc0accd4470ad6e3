/*
 * Exports a parsed DTS as an extension taxonomy template made of one schema plus presentation,
 * definition, calculation and two label linkbases, all written into one target folder. That folder
 * can then be zipped into a single archive and unpacked again. Execute writes the schema first,
 * because that step also builds a prefix-to-namespace map from the entry schema. Each linkbase
 * writer then uses this map, through TransRelativeUri, to point locators at the core schemas
 * listed in TaxCache, and rebuilds extension role URIs from role type IDs through ExtLinkRole.
 * Setting and TaxCache must be set before Execute, and SaveToZip packs the folder used by the last
 * Execute. The public static Write* helpers write single schema elements, arcs, locators and
 * labels to a caller's writer in the same layouts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CaltaFen.XBRL.TaxonomyService;
using ICSharpCode.SharpZipLib.Zip;


namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// 用于生成模板
    /// </summary>
    public class XbrlTemplateGenertater
    {

        /// <summary>
        /// Folder passed to the last Execute call. SaveToZip zips this folder, so it stays null
        /// until Execute has run.
        /// </summary>
        private string _tarFolder;

        /// <summary>
        /// 当前设置
        /// </summary>
        public XbrlTemplateSetting Setting { get; set; }
        /// <summary>
        /// 必须赋值在Execute前
        /// </summary>
        public TaxMapCache TaxCache { get; set; }

        /// <summary>
        /// 导出分类标准的数据到某一个目录
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="tarFolder"></param>
        public void Execute(DTS dts, string tarFolder)
        {
            // Creating the folder first lets every FileStream below open with FileMode.Create,
            // which replaces any file of the same name left by an earlier run.
            if (!Directory.Exists(tarFolder))
                Directory.CreateDirectory(tarFolder);
            // Stored before any file is written, so a later SaveToZip packs this folder even if
            // one of the writers below throws part way through.
            _tarFolder = tarFolder;
            // Filled by the schema writer with each prefix of the entry schema and its source
            // namespace. Every linkbase writer below reads it to resolve locator hrefs.
            Dictionary<string, string> dicNamespace;

            // The schema must be written first, because it is the step that fills dicNamespace,
            // and every later writer needs that map.
            string xsdFileName = Setting.GetFileName(tarFolder, FileType.XML, null);
            SaveAsOfXsdFile(dts, xsdFileName, out dicNamespace);

            // Each file name comes from Setting.GetFileName with its FileType. The language
            // argument is null for every file except the two label linkbases.
            string preLinkName = Setting.GetFileName(tarFolder, FileType.PRE, null);
            SaveAsOfPreLinklabel(dts, dicNamespace, preLinkName);

            string defLinkName = Setting.GetFileName(tarFolder, FileType.DEF, null);
            SaveAsOfDefLinklabel(dts, dicNamespace, defLinkName);

            string calLinkName = Setting.GetFileName(tarFolder, FileType.CAL, null);
            SaveAsOfCalLinklabel(dts, dicNamespace, calLinkName);

            // The two label files use one writer and differ only in the language code. That code
            // decides which labels go into each file.
            string enLabLinkName = Setting.GetFileName(tarFolder, FileType.LAB, "en");
            SaveAsOfLabLinklabel(dts, dicNamespace, enLabLinkName, "en");

            string cnLabLinkName = Setting.GetFileName(tarFolder, FileType.LAB, "zh");
            SaveAsOfLabLinklabel(dts, dicNamespace, cnLabLinkName, "zh");
        }

        /// <summary>
        /// 导出到一个zip文件中，后缀为*.xpl
        /// </summary>
        public void SaveToZip(string zipFile)
        {
            // Any existing file of that name is deleted first, so no earlier archive remains at
            // that path.
            if (File.Exists(zipFile))
                File.Delete(zipFile);
            FastZip fz = new FastZip();
            // Zips the folder from the last Execute and recurses into subfolders. Execute must
            // have run first, since _tarFolder is null until then.
            fz.CreateZip(zipFile, _tarFolder, true, null);
        }

        /// <summary>
        /// 将XPL模板文件里的信息展开
        /// </summary>
        public static void LoadFromZip(string zipFileName,string tarFolder)
        {
            // Static, so it needs no Setting or TaxCache. It only unpacks an archive into
            // tarFolder, such as one made by SaveToZip.
            FastZip fz = new FastZip();
            // Overwrite.Always replaces files already in tarFolder without asking. The three nulls
            // leave the confirm delegate and both filters unset, and false means file times are
            // not restored from the archive.
            fz.ExtractZip(zipFileName, tarFolder, FastZip.Overwrite.Always, null, null, null, false);
        }

        #region output

        /// <summary>
        /// 从DTS中输出xsd文件
        /// </summary>
        private void SaveAsOfXsdFile(DTS dts, string xsdFileName, out Dictionary<string, string> dicNamespace)
        {
            // Created here rather than by the caller, so each Execute starts with an empty map.
            dicNamespace = new Dictionary<string, string>();
            // FileMode.Create truncates an existing file. The using blocks close the stream even
            // when a later step throws, which leaves a partial schema on disk.
            using (FileStream fs = new FileStream(xsdFileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
                    sw.Write("<xsd:schema targetNamespace=\"");
                    sw.Write(Setting.NameSpace);
                    sw.Write("\" elementFormDefault=\"qualified\"");
                    // Each prefix declared on the entry schema becomes an xmlns attribute on the
                    // schema root. Add below throws ArgumentException if one prefix comes twice.
                    foreach (KeyValuePair<string, string> pair in dts.FileManager.PointFile.GetAllPrefixNamespace())
                    {
                        // The entry schema's own prefix/namespace pair, wherever it is declared,
                        // is replaced by the template's own prefix and namespace. Every other pair
                        // is copied unchanged, and every pair is recorded for TransRelativeUri.
                        if (pair.Value.Equals(dts.FileManager.PointFile.FileNamespace))
                        {
                            sw.Write(" xmlns:");
                            sw.Write(Setting.Prefix);
                            sw.Write("=\"");
                            sw.Write(Setting.NameSpace);
                            sw.Write("\"");
                        }
                        else
                        {
                            sw.Write(" xmlns:");
                            sw.Write(pair.Key);
                            sw.Write("=\"");
                            sw.Write(pair.Value);
                            sw.Write("\"");
                        }
                        // The source namespace is stored even for the replaced pair.
                        // TransRelativeUri therefore matches that prefix against the core maps by
                        // its original namespace, and when nothing matches, the href is left as
                        // the source had it.
                        dicNamespace.Add(pair.Key, pair.Value);
                    }
                    // Closes the schema start tag. The namespace declarations must all be written
                    // before this point.
                    sw.Write(">\r\n");
                    sw.Write("  <xsd:annotation>\r\n");
                    sw.Write("    <xsd:appinfo>\r\n");
                    // The five linkbase references are fixed. Each href is Setting.FileName plus a
                    // suffix, so the linkbase files must be named to match for the schema to find
                    // them.
                    sw.Write("      <link:linkbaseRef xlink:type=\"simple\" xlink:href=\"");
                    sw.Write(Setting.FileName);
                    sw.Write("_pre.xml\" xlink:role=\"http://www.xbrl.org/2003/role/presentationLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" />\r\n");
                    sw.Write("      <link:linkbaseRef xlink:type=\"simple\" xlink:href=\"");
                    sw.Write(Setting.FileName);
                    sw.Write("_cal.xml\" xlink:role=\"http://www.xbrl.org/2003/role/calculationLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" />\r\n");
                    sw.Write("      <link:linkbaseRef xlink:type=\"simple\" xlink:href=\"");
                    sw.Write(Setting.FileName);
                    sw.Write("_def.xml\" xlink:role=\"http://www.xbrl.org/2003/role/definitionLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" />\r\n");
                    sw.Write("      <link:linkbaseRef xlink:type=\"simple\" xlink:href=\"");
                    sw.Write(Setting.FileName);
                    sw.Write("_lab_cn.xml\" xlink:role=\"http://www.xbrl.org/2003/role/labelLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" />\r\n");
                    sw.Write("      <link:linkbaseRef xlink:type=\"simple\" xlink:href=\"");
                    sw.Write(Setting.FileName);
                    sw.Write("_lab_en.xml\" xlink:role=\"http://www.xbrl.org/2003/role/labelLinkbaseRef\" xlink:arcrole=\"http://www.w3.org/1999/xlink/properties/linkbase\" />\r\n");
                    //简单粗暴的从dts中取一下要的内容
                    bool bContains;
                    string roleCode;

                    // A role type is declared in the template only if at least one usedOn names a
                    // calculation, definition, presentation or reference link. Other role types
                    // are skipped.
                    foreach (RoleType roleType in dts.RoleTypeList)
                    {
                        bContains = false;
                        foreach (UsedOn usedOn in roleType.UsedOnList)
                        {
                            if (usedOn.Text.Equals(UsedOn.CalculationLink.Text)
                                    || usedOn.Text.Equals(UsedOn.DefinitionLink.Text)
                                    || usedOn.Text.Equals(UsedOn.PresentationLink.Text)
                                    || usedOn.Text.Equals(UsedOn.ReferenceLink.Text)
                                )
                            {
                                bContains = true;
                                break;
                            }
                        }
                        if (bContains)
                        {
                            // Drops the first three characters of the source ID; for example, an
                            // ID of abc123 gives 123. An ID shorter than three characters throws
                            // ArgumentOutOfRangeException. The same code builds both the role URI
                            // and the id RT_123, which the roleRef hrefs in the linkbase files
                            // point at.
                            roleCode = roleType.ID.Substring(3);
                            sw.Write(string.Format("      <link:roleType roleURI=\"{0}/role/cas/sasac/{1}/{1}\" id=\"RT_{1}\">\r\n", Setting.NameSpace, roleCode));
                            // The definition text is written as it is, without XML escaping.
                            sw.Write(string.Format("        <link:definition>{0}</link:definition>\r\n", roleType.Definition));
                            // Every usedOn entry of an included role is copied, including any
                            // besides the four link types tested above.
                            foreach (UsedOn usedOn in roleType.UsedOnList)
                            {
                                sw.Write("        <link:usedOn>");
                                sw.Write(usedOn.Text);
                                sw.Write("</link:usedOn>\r\n");
                            }
                            sw.Write("      </link:roleType>\r\n");
                        }
                    }

                    // Role types go inside appinfo, after the linkbase references, and the
                    // annotation is closed before the imports.
                    sw.Write("    </xsd:appinfo>\r\n");
                    sw.Write("  </xsd:annotation>\r\n");

                    // Writes one import per core schema known to TaxCache. TransRelativeUri uses
                    // the same list, so a locator can only be redirected to a schema imported
                    // here.
                    foreach (CoreXsdMap coreXsdMap in TaxCache.CoreXsdMapList)
                    {
                        sw.Write("  <xsd:import namespace=\"");
                        sw.Write(coreXsdMap.Namespace);
                        sw.Write("\" schemaLocation=\"");
                        sw.Write(coreXsdMap.Uri);
                        sw.Write("\"/>\r\n");
                    }
                    // Four imports always follow the core ones: the dimensional schema, the
                    // numeric and non-numeric type schemas, and the instance schema.
                    sw.WriteLine(@"<xsd:import namespace=""http://xbrl.org/2005/xbrldt"" schemaLocation=""http://www.xbrl.org/2005/xbrldt-2005.xsd""/>");
                    sw.WriteLine(@"<xsd:import namespace=""http://www.xbrl.org/dtr/type/numeric"" schemaLocation=""http://www.xbrl.org/dtr/type/numeric-2009-12-16.xsd""/>");
                    sw.WriteLine(@"<xsd:import namespace=""http://www.xbrl.org/dtr/type/non-numeric"" schemaLocation=""http://www.xbrl.org/dtr/type/nonNumeric-2009-12-16.xsd""/>");
                    sw.WriteLine(@"<xsd:import namespace=""http://www.xbrl.org/2003/instance"" schemaLocation=""http://www.xbrl.org/2003/xbrl-instance-2003-12-31.xsd""/>");
                    sw.Write("</xsd:schema>");
                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// 保存下钻模型文件
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="dicNamespace"></param>
        /// <param name="linkFileName"></param>
        private void SaveAsOfDefLinklabel(DTS dts, Dictionary<string, string> dicNamespace, string linkFileName)
        {
            // Same file handling as the schema: FileMode.Create truncates an existing file, and an
            // exception leaves the file partly written.
            using (FileStream fs = new FileStream(linkFileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
                    // Unlike the other linkbases, this root also binds p0 to the dimensional
                    // namespace. The contextElement and closed attributes written on arcs below
                    // need that binding.
                    sw.Write("<link:linkbase xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.xbrl.org/2003/linkbase http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:p0=\"http://xbrl.org/2005/xbrldt\">\r\n");

                    // Maps each source role URI to its code, but only for roles used on definition
                    // links. ExtLinkRole looks link roles up in this map.
                    Dictionary<string, string> roleDict = new Dictionary<string, string>();
                    string roleCode;
                    //简单粗暴的从dts中取一下要的内容
                    foreach (RoleType roleType in dts.RoleTypeList)
                    {
                        // The code is cut from every role type before the usedOn test, so a short
                        // ID throws here even when the role is not used on definition links.
                        roleCode = roleType.ID.Substring(3);
                        // Exists is given the definitionLink usedOn text. Only matching roles get
                        // a roleRef and a roleDict entry.
                        if (roleType.UsedOnList.Exists(UsedOn.DefinitionLink.Text))
                        {
                            sw.Write("  <link:roleRef roleURI=\"");
                            sw.Write(string.Format(@"{0}/role/cas/sasac/{1}/{1}", Setting.NameSpace, roleCode));
                            sw.Write("\" xlink:type=\"simple\" xlink:href=\"");
                            sw.Write(Setting.FileName);
                            sw.Write(@".xsd#");
                            sw.Write(string.Format("RT_{0}", roleCode));
                            sw.Write("\" />\r\n");
                            // Add throws ArgumentException if two role types share one RoleURI.
                            roleDict.Add(roleType.RoleURI, roleCode);
                        }
                    }
                    // The five dimensional arcroles are always referenced, whether or not any arc
                    // below uses them.
                    sw.Write("  <link:arcroleRef arcroleURI=\"http://xbrl.org/int/dim/arcrole/domain-member\" xlink:type=\"simple\" xlink:href=\"http://www.xbrl.org/2005/xbrldt-2005.xsd#domain-member\" />\r\n");
                    sw.Write("  <link:arcroleRef arcroleURI=\"http://xbrl.org/int/dim/arcrole/dimension-default\" xlink:type=\"simple\" xlink:href=\"http://www.xbrl.org/2005/xbrldt-2005.xsd#dimension-default\" />\r\n");
                    sw.Write("  <link:arcroleRef arcroleURI=\"http://xbrl.org/int/dim/arcrole/dimension-domain\" xlink:type=\"simple\" xlink:href=\"http://www.xbrl.org/2005/xbrldt-2005.xsd#dimension-domain\" />\r\n");
                    sw.Write("  <link:arcroleRef arcroleURI=\"http://xbrl.org/int/dim/arcrole/hypercube-dimension\" xlink:type=\"simple\" xlink:href=\"http://www.xbrl.org/2005/xbrldt-2005.xsd#hypercube-dimension\" />\r\n");
                    sw.Write("  <link:arcroleRef arcroleURI=\"http://xbrl.org/int/dim/arcrole/all\" xlink:type=\"simple\" xlink:href=\"http://www.xbrl.org/2005/xbrldt-2005.xsd#all\" />\r\n");
                    //简单粗暴的从dts中取一下要的内容
                    foreach (DefinitionLink defLink in dts.DefinitionLinkList)
                    {
                        // The standard link role needs no roleRef and is written as it is. Every
                        // other definition link role must have been registered above with a
                        // definitionLink usedOn. Otherwise ExtLinkRole throws KeyNotFoundException
                        // and the file is left half-written.
                        sw.Write("  <link:definitionLink xlink:role=\"");
                        sw.Write(ExtLinkRole(defLink.Role, roleDict));
                        sw.Write("\" xlink:type=\"extended\">\r\n");
                        // All arcs of a link are written before its locators. Arc attributes are
                        // copied from the source without escaping.
                        foreach (DefinitionArc arc in defLink.ArcList)
                        {
                            sw.Write("    <link:definitionArc xlink:type=\"arc\"");
                            sw.Write(" xlink:arcrole=\"");
                            sw.Write(arc.Arcrole);
                            sw.Write("\" xlink:title=\"");
                            sw.Write(arc.Title);
                            sw.Write("\" use=\"");
                            sw.Write(arc.Use);
                            sw.Write("\" priority=\"");
                            sw.Write(arc.Priority);
                            sw.Write("\" order=\"");
                            sw.Write(arc.Order);
                            sw.Write("\" xlink:from=\"");
                            sw.Write(arc.From);
                            sw.Write("\" xlink:to=\"");
                            sw.Write(arc.To);
                            sw.Write("\"");
                            // Any non-empty ContextElement is written as "scenario"; a non-empty
                            // Closed is copied as the source gives it.
                            if (!string.IsNullOrEmpty(arc.ContextElement))
                            {
                                sw.Write(" p0:contextElement=\"scenario\"");
                            }
                            if (!string.IsNullOrEmpty(arc.Closed))
                            {
                                sw.Write(" p0:closed=\"");
                                sw.Write(arc.Closed);
                                sw.Write("\"");
                            }
                            sw.Write(" />\r\n");
                        }
                        // One locator is written for each source locator of this link, in source
                        // order, with its href redirected by TransRelativeUri.
                        foreach (Loc loc in defLink.LocList)
                        {
                            sw.Write("    <link:loc xlink:label=\"");
                            sw.Write(loc.Label);
                            sw.Write("\" xlink:type=\"locator\" xlink:title=\"");
                            sw.Write(loc.Title);
                            sw.Write("\" xlink:href=\"");
                            sw.Write(TransRelativeUri(loc.RelativeUri, dicNamespace));
                            sw.Write("\" />\r\n");
                        }
                        sw.Write("  </link:definitionLink>\r\n");
                    }
                    sw.Write("</link:linkbase>");
                    sw.Flush();
                }
            }
        }


        /// <summary>
        /// The role a link is written with: the standard link role as it is, any other as the
        /// extension's role of its code in roleDict.
        /// </summary>
        private string ExtLinkRole(string role, Dictionary<string, string> roleDict)
        {
            return RoleType.DefaultRoleType.Equals(role) ? role : string.Format(@"{0}/role/cas/sasac/{1}/{1}", Setting.NameSpace, roleDict[role]);
        }

        /// <summary>
        /// 转换成核心分类标准中的地址
        /// </summary>
        private string TransRelativeUri(string srcRelativeUri, Dictionary<string, string> dicNamespace)
        {
            // The fragment is the text after the first '#'; for example, core.xsd#cas_Assets gives
            // cas_Assets. An href without '#' throws IndexOutOfRangeException.
            string fragment = srcRelativeUri.Split('#')[1];
            // The prefix is the part before the first '_', which is cas in the example. A fragment
            // without '_' yields the whole fragment as the prefix.
            string prefix = fragment.Split('_')[0];

            string nameSpace;
            // A prefix not declared on the entry schema throws, which stops the linkbase file
            // being written at that point.
            if (dicNamespace.TryGetValue(prefix, out nameSpace))
            {
                // The first core map whose namespace equals the prefix's namespace wins, giving
                // for example that map's Uri followed by #cas_Assets. The comparison is exact and
                // case-sensitive.
                foreach (CoreXsdMap map in TaxCache.CoreXsdMapList)
                {
                    if (nameSpace.Equals(map.Namespace))
                    {
                        return string.Format("{0}#{1}", map.Uri, fragment);
                    }
                }
                // A known prefix with no matching core map keeps the source href unchanged. This
                // is what happens to the entry schema's own prefix unless some core map has that
                // namespace.
                return srcRelativeUri;
            }
            else
                throw new Exception(@"分类标准解析有误");
        }

        /// <summary>
        /// 保存展示模型文件
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="dicNamespace"></param>
        /// <param name="linkFileName"></param>
        private void SaveAsOfPreLinklabel(DTS dts, Dictionary<string, string> dicNamespace, string linkFileName)
        {
            using (FileStream fs = new FileStream(linkFileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
                    // This root has no p0 binding, since presentation arcs carry no dimensional
                    // attributes.
                    sw.Write("<link:linkbase xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.xbrl.org/2003/linkbase http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" >\r\n");
                    // Each linkbase builds its own roleDict, so only roles used on presentation
                    // links are referenced and mapped here.
                    Dictionary<string, string> roleDict = new Dictionary<string, string>();
                    string roleCode;
                    foreach (RoleType roleType in dts.RoleTypeList)
                    {
                        // As in the definition writer, the code is taken for every role type, so a
                        // short ID throws even for roles this file skips.
                        roleCode = roleType.ID.Substring(3);
                        if (roleType.UsedOnList.Exists(UsedOn.PresentationLink.Text))
                        {
                            sw.Write("  <link:roleRef roleURI=\"");
                            sw.Write(string.Format(@"{0}/role/cas/sasac/{1}/{1}", Setting.NameSpace, roleCode));
                            sw.Write("\" xlink:type=\"simple\" xlink:href=\"");
                            sw.Write(Setting.FileName);
                            sw.Write(@".xsd#");
                            sw.Write(string.Format("RT_{0}", roleCode));
                            sw.Write("\" />\r\n");
                            roleDict.Add(roleType.RoleURI, roleCode);
                        }
                    }
                    foreach (PresentationLink preLink in dts.PresentationLinkList)
                    {
                        // The standard link role is written as it is. Presentation links whose
                        // other role was not declared for presentationLink throw
                        // KeyNotFoundException here.
                        sw.Write("  <link:presentationLink xlink:role=\"");
                        sw.Write(ExtLinkRole(preLink.Role, roleDict));
                        sw.Write("\" xlink:type=\"extended\">\r\n");
                        // Arcs come first and locators after them, in the source order of each
                        // list.
                        foreach (PresentationArc preArc in preLink.ArcList)
                        {
                            var presentationArc = preArc;
                            sw.Write("    <link:presentationArc");
                            // preferredLabel is written only when it is set. Arcs without it fall
                            // back to the standard label role under XBRL rules.
                            if (!string.IsNullOrEmpty(preArc.PreferredLabel))
                            {
                                sw.Write(" preferredLabel=\"");
                                sw.Write(presentationArc.PreferredLabel);
                                sw.Write("\"");
                            }
                            sw.Write(" xlink:type=\"arc\"");
                            sw.Write(" xlink:arcrole=\"");
                            sw.Write(presentationArc.Arcrole);
                            sw.Write("\" xlink:title=\"");
                            sw.Write(presentationArc.Title);
                            sw.Write("\" use=\"");
                            sw.Write(presentationArc.Use);
                            sw.Write("\" priority=\"");
                            sw.Write(presentationArc.Priority);
                            sw.Write("\" order=\"");
                            sw.Write(presentationArc.Order);
                            sw.Write("\" xlink:from=\"");
                            sw.Write(presentationArc.From);
                            sw.Write("\" xlink:to=\"");
                            sw.Write(presentationArc.To);
                            sw.Write("\" />\r\n");
                        }
                        // Locators follow the arcs and pass through TransRelativeUri, as in the
                        // other linkbases.
                        foreach (Loc loc in preLink.LocList)
                        {
                            sw.Write("    <link:loc xlink:label=\"");
                            sw.Write(loc.Label);
                            sw.Write("\" xlink:type=\"locator\" xlink:title=\"");
                            sw.Write(loc.Title);
                            sw.Write("\" xlink:href=\"");
                            sw.Write(TransRelativeUri(loc.RelativeUri, dicNamespace));
                            sw.Write("\" />\r\n");
                        }
                        sw.Write("  </link:presentationLink>\r\n");
                    }
                    sw.Write("</link:linkbase>");
                    sw.Flush();
                }
            }
        }

        /// <summary>
        /// 保存计算模型文件
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="dicNamespace"></param>
        /// <param name="linkFileName"></param>
        private void SaveAsOfCalLinklabel(DTS dts, Dictionary<string, string> dicNamespace, string linkFileName)
        {
            using (FileStream fs = new FileStream(linkFileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
                    sw.Write("<link:linkbase xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.xbrl.org/2003/linkbase http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" >\r\n");
                    // Holds only roles used on calculation links, so a calculation link with any
                    // other non-standard role throws in ExtLinkRole.
                    Dictionary<string, string> roleDict = new Dictionary<string, string>();
                    string roleCode;
                    foreach (RoleType roleType in dts.RoleTypeList)
                    {
                        roleCode = roleType.ID.Substring(3);
                        if (roleType.UsedOnList.Exists(UsedOn.CalculationLink.Text))
                        {
                            sw.Write("  <link:roleRef roleURI=\"");
                            sw.Write(string.Format(@"{0}/role/cas/sasac/{1}/{1}", Setting.NameSpace, roleCode));
                            sw.Write("\" xlink:type=\"simple\" xlink:href=\"");
                            sw.Write(Setting.FileName);
                            sw.Write(@".xsd#");
                            sw.Write(string.Format(@"RT_{0}", roleCode));
                            sw.Write("\" />\r\n");
                            roleDict.Add(roleType.RoleURI, roleCode);
                        }
                    }
                    foreach (CalculationLink calLink in dts.CalculationLinkList)
                    {
                        // The standard link role is written as it is. Calculation links whose
                        // other role was not declared for calculationLink throw
                        // KeyNotFoundException here.
                        sw.Write("  <link:calculationLink xlink:role=\"");
                        sw.Write(ExtLinkRole(calLink.Role, roleDict));
                        sw.Write("\" xlink:type=\"extended\">\r\n");
                        // One calculationArc is written for each source arc. Title, use, priority
                        // and order are copied as given.
                        foreach (CalculationArc calArc in calLink.ArcList)
                        {
                            CalculationArc calculationArc = calArc;
                            sw.Write("    <link:calculationArc xlink:type=\"arc\"");
                            // The arcrole is always summation-item, whatever arcrole the source
                            // arc has.
                            sw.Write(" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/summation-item\"");
                            sw.Write(" xlink:title=\"");
                            sw.Write(calculationArc.Title);
                            sw.Write("\" use=\"");
                            sw.Write(calculationArc.Use);
                            sw.Write("\" priority=\"");
                            sw.Write(calculationArc.Priority);
                            sw.Write("\" order=\"");
                            sw.Write(calculationArc.Order);
                            sw.Write("\" xlink:from=\"");
                            sw.Write(calculationArc.From);
                            sw.Write("\" xlink:to=\"");
                            sw.Write(calculationArc.To);
                            sw.Write("\" weight=\"");
                            // Weight is copied as the source gives it. Under XBRL its sign decides
                            // whether the child adds to or subtracts from the total.
                            sw.Write(calculationArc.Weight);
                            sw.Write("\" />\r\n");
                        }
                        // Locators are written once per source locator, after all arcs of the
                        // link.
                        foreach (Loc loc in calLink.LocList)
                        {
                            sw.Write("    <link:loc xlink:label=\"");
                            sw.Write(loc.Label);
                            sw.Write("\" xlink:type=\"locator\" xlink:title=\"");
                            sw.Write(loc.Title);
                            sw.Write("\" xlink:href=\"");
                            sw.Write(TransRelativeUri(loc.RelativeUri, dicNamespace));
                            sw.Write("\" />\r\n");
                        }
                        sw.Write("  </link:calculationLink>\r\n");
                    }
                    sw.Write("</link:linkbase>");
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// 保存label的链接文件
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="dicNamespace"></param>
        /// <param name="linkFileName"></param>
        /// <param name="extInfo"></param>
        private void SaveAsOfLabLinklabel(DTS dts, Dictionary<string, string> dicNamespace, string linkFileName, string extInfo)
        {
            using (FileStream fs = new FileStream(linkFileName, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                {
                    sw.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
                    // Every label file gets the same root, whatever its language, so the two files
                    // differ only in the labels they contain.
                    sw.Write("<link:linkbase xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"http://www.xbrl.org/2003/linkbase http://www.xbrl.org/2003/xbrl-linkbase-2003-12-31.xsd\" xmlns:link=\"http://www.xbrl.org/2003/linkbase\" xmlns:xbrli=\"http://www.xbrl.org/2003/instance\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" >\r\n");
                    //简单粗暴的从dts中取一下要的内容
                    sw.WriteLine(@"  <link:roleRef roleURI=""http://www.xbrl.org/2009/role/netLabel"" xlink:type=""simple"" xlink:href=""http://www.xbrl.org/lrr/role/net-2009-12-16.xsd#netLabel""/>");
                    sw.WriteLine(@"  <link:roleRef roleURI=""http://www.xbrl.org/2009/role/negatedTotalLabel"" xlink:type=""simple"" xlink:href=""http://www.xbrl.org/lrr/role/negated-2009-12-16.xsd#negatedTotalLabel""/>");
                    sw.WriteLine(@"  <link:roleRef roleURI=""http://www.xbrl.org/2009/role/negatedLabel"" xlink:type=""simple"" xlink:href=""http://www.xbrl.org/lrr/role/negated-2009-12-16.xsd#negatedLabel""/>");
                    // All source label links are merged into one labelLink with the standard link
                    // role, so their own link roles are not kept.
                    sw.Write("  <link:labelLink xlink:role=\"http://www.xbrl.org/2003/role/link\" xlink:type=\"extended\">\r\n");
                    Dictionary<string, List<Label>> dicLabel;
                    List<Label> labels;
                    HashSet<string> hasLoc;
                    foreach (LabelLink labLink in dts.LabelLinkList)//链接线
                    {
                        // Rebuilt for each source link, since resource names are looked up only
                        // among that link's own labels.
                        dicLabel = new Dictionary<string, List<Label>>();
                        foreach (Label label1 in labLink.ResourceList)
                        {
                            // Labels sharing one resource name (e.g. the zh and en labels of a
                            // concept) are all kept under that name.
                            if (!dicLabel.ContainsKey(label1.Label))
                            {
                                dicLabel.Add(label1.Label, new List<Label>());
                            }
                            dicLabel[label1.Label].Add(label1);
                        }
                        // Tracks the locators already written for the current source link, so a
                        // concept with several arcs gets one locator there. It is reset for the
                        // next link.
                        hasLoc = new HashSet<string>();
                        foreach (LabelArc labArc in labLink.ArcList)//通过Arc找到对应的label
                        {
                            LabelArc labelArc = labArc;
                            // Only arcs whose target labels exist and include one whose language
                            // exactly equals extInfo ("en" or "zh") are written, with those labels.
                            // Labels in other languages are dropped from this file.
                            if (dicLabel.TryGetValue(labArc.To, out labels) && labels.Exists(t => t.Lang.Equals(extInfo)))
                            {
                                // The locator is the arc's from end, looked up by label in the
                                // same source link.
                                Loc loc = labLink.GetLoc(labArc.From);

                                // The arcrole is fixed to concept-label, and the remaining
                                // attributes are copied from the source arc.
                                sw.Write("    <link:labelArc xlink:type=\"arc\"");
                                sw.Write(" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/concept-label\"");
                                sw.Write(" xlink:title=\"");
                                sw.Write(labelArc.Title);
                                sw.Write("\" use=\"");
                                sw.Write(labelArc.Use);
                                sw.Write("\" priority=\"");
                                sw.Write(labelArc.Priority);
                                sw.Write("\" order=\"");
                                sw.Write(labelArc.Order);
                                sw.Write("\" xlink:from=\"");
                                sw.Write(labelArc.From);
                                sw.Write("\" xlink:to=\"");
                                sw.Write(labelArc.To);
                                sw.Write("\" />\r\n");

                                if (!hasLoc.Contains(loc.Label))
                                {
                                    hasLoc.Add(loc.Label);
                                    sw.Write("    <link:loc xlink:label=\"");
                                    sw.Write(loc.Label);
                                    sw.Write("\" xlink:type=\"locator\" xlink:title=\"");
                                    sw.Write(loc.Title);
                                    sw.Write("\" xlink:href=\"");
                                    sw.Write(TransRelativeUri(loc.RelativeUri, dicNamespace));
                                    sw.Write("\" />\r\n");
                                }

                                // Writes only labels in the requested language. For example, with
                                // extInfo zh, a resource name holding one zh and one en label
                                // writes just the zh one.
                                foreach (Label label in labels.FindAll(t => t.Lang.Equals(extInfo)))
                                {
                                    sw.Write("    <link:label xml:lang=\"");
                                    sw.Write(label.Lang);
                                    sw.Write("\" xlink:label=\"");
                                    sw.Write(label.Label);
                                    sw.Write("\" xlink:type=\"");
                                    sw.Write(label.Type);
                                    sw.Write("\" xlink:role=\"");
                                    sw.Write(label.Role);
                                    sw.Write("\" xlink:title=\"");
                                    sw.Write(label.Title);
                                    sw.Write("\">");
                                    // The text is escaped, so '<' or '&' in a label keeps the file
                                    // well formed. Titles are written raw.
                                    sw.Write(System.Security.SecurityElement.Escape(label.Text));
                                    sw.Write("</link:label>\r\n");
                                }

                            }
                        }
                    }
                    // Closes the single merged labelLink once, after every source link has been
                    // processed.
                    sw.Write("  </link:labelLink>\r\n");
                    sw.Write("</link:linkbase>");
                    sw.Flush();
                }
            }
        }
        /// <summary>
        /// 设置xsd的定义文件
        /// </summary>
        public static void WriteMember(StreamWriter sw, string prefix , string elmName)
        {
            // Writes one abstract domain member declaration. For example, prefix ext and name M1
            // give id ext_M1, the fragment that WriteMemberLoc and WriteMemberLabel point to when
            // given the same arguments.
            sw.Write("<xsd:element name=\"");
            sw.Write(elmName);
            sw.Write("\" id=\"");
            sw.Write(prefix);
            sw.Write("_");
            sw.Write(elmName);
            // Type, substitution group, abstract flag and duration period are fixed, so every
            // member written this way is a non-numeric domain item.
            sw.Write("\" type=\"nonnum:domainItemType\" substitutionGroup=\"xbrli:item\" abstract=\"true\" nillable=\"true\" xbrli:periodType=\"duration\"/> ");
            sw.Write("\r\n");
        }


        /// <summary>
        /// 展示模型文件中加入的节点关系
        /// </summary>
        public static void WriteMemberPreArc(StreamWriter sw, bool isParentAxis, string parentName, string name,int order)
        {
            // The title keeps the full parentName, while from uses only the part after its first
            // '_'. For example, parentName ext_Parent and order 3 give from Parent and order 3.0.
            sw.Write("    <link:presentationArc xlink:type=\"arc\"");
            sw.Write(" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/parent-child\"");
            sw.Write(" xlink:title=\"");
            sw.Write(string.Format("presentation: {0} to {1}", parentName, name));
            sw.Write("\" use=\"optional\" priority=\"0\"");
            sw.Write(" order=\"");
            sw.Write(order);
            sw.Write(".0\" xlink:from=\"");
            // A parentName without '_' throws IndexOutOfRangeException. With several underscores,
            // such as a_b_c, only b is used.
            sw.Write(parentName.Split('_')[1]);
            sw.Write("\" xlink:to=\"");
            sw.Write(name);
            sw.Write("\" />\r\n");
        }

        /// <summary>
        /// 下钻模型中添加的节点关系
        /// </summary>
        public static void WriteMemberDefArc(StreamWriter sw, bool isParentAxis, string parentName, string name, int order)
        {
            sw.Write("    <link:definitionArc xlink:type=\"arc\"");
            // isParentAxis picks the arcrole. dimension-domain links an axis to its domain, while
            // domain-member links a domain or member to a child member.
            if (isParentAxis)
            {
                sw.Write(" xlink:arcrole=\"http://xbrl.org/int/dim/arcrole/dimension-domain\"");
            }
            else
            {
                sw.Write(" xlink:arcrole=\"http://xbrl.org/int/dim/arcrole/domain-member\"");
            }
            sw.Write(" xlink:title=\"");
            sw.Write(string.Format("definition: {0} to {1}", parentName, name));
            sw.Write("\" use=\"optional\" priority=\"0\"");
            sw.Write(" order=\"");
            sw.Write(order);
            sw.Write(".0\" xlink:from=\"");
            // Uses the same split as WriteMemberPreArc, so from matches a locator labelled with
            // the unprefixed name.
            sw.Write(parentName.Split('_')[1]);
            sw.Write("\" xlink:to=\"");
            sw.Write(name);
            sw.Write("\" />\r\n");
        }

        /// <summary>
        /// 创建对应的loc
        /// </summary>
        public static void WriteMemberLoc(StreamWriter sw,string xsdName,string prefix,  string parentName, string name)
        {
            // The locator label and title are both the bare name, which is what the arc helpers
            // use as xlink:to. The href fragment prefix_name matches the id that WriteMember
            // gives.
            sw.Write("    <link:loc xlink:label=\"");
            sw.Write(name);
            sw.Write("\" xlink:type=\"locator\" xlink:title=\"");
            sw.Write(name);
            sw.Write("\" xlink:href=\"");
            sw.Write(string.Format("{0}#{1}_{2}",xsdName,prefix, name));
            sw.Write("\" />\r\n");
        }

        /// <summary>
        /// 创建对应的label,为label，
        /// </summary>
        public static void WriteMemberLabel(StreamWriter sw, string xsdName,string prefix,string name, string label,string lan)
        {
            //link中，定义该label对应的xsd中id
            sw.Write("    <link:loc xlink:type=\"locator\"");
            // The locator, label resource and arc for one concept are written together, so each
            // call adds one complete label in one language.
            sw.Write(" xlink:href=\"");
            sw.Write(string.Format("{0}#{1}_{2}",xsdName,prefix, name));
            sw.Write("\" xlink:label=\"");
            sw.Write(name);
            sw.Write("\" xlink:title=\"");
            sw.Write(name);
            sw.Write("\"/>\r\n");

            //link中，定义标签的说明
            sw.Write("    <link:label xlink:type=\"resource\"");
            sw.Write(" xlink:label=\"");
            // The resource is named label_ plus the name; for example, M1 gives label_M1. That
            // name is used as its label, title and id, and as the arc's to end.
            sw.Write(string.Format("label_{0}", name));
            sw.Write("\" xlink:role=\"http://www.xbrl.org/2003/role/label\"");
            sw.Write(" title=\"");
            sw.Write(string.Format("label_{0}", name));
            sw.Write("\" xml:lang=\"");
            sw.Write(lan);
            sw.Write("\" id=\"");
            sw.Write(string.Format("label_{0}", name));
            sw.Write("\" >");
            // The label text is written as given, without the escaping that the label linkbase
            // writer applies.
            sw.Write(label);
            sw.Write("</link:label>\r\n");

            //link中，定位label关系
            sw.Write("    <link:labelArc xlink:type=\"arc\" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/concept-label\"");
            // The arc runs from the locator name to its label_ resource with a fixed order of 1.0.
            sw.Write(string.Format(" xlink:from=\"{0}\" xlink:to=\"label_{0}\" xlink:title=\"label: {0} to label_{0}\"",name));
            sw.Write(" use=\"optional\" priority=\"0\" order=\"1.0\"/>\r\n");
        }

        /// <summary>
        /// 写入计算关系
        /// </summary>
        public static void WriteMemberCalArc(StreamWriter sw, bool isParentAxis, string parentName, string name, int order, string weight)
        {
            // Unlike the presentation and definition helpers, this one writes from as the full
            // parentName, without splitting at '_'.
            sw.Write("    <link:calculationArc xlink:type=\"arc\"");
            sw.Write(" xlink:arcrole=\"http://www.xbrl.org/2003/arcrole/summation-item\"");
            sw.Write(" xlink:title=\"");
            sw.Write(string.Format("presentation: {0} to {1}", parentName, name));
            sw.Write("\" use=\"optional\" priority=\"0\"");
            sw.Write(" order=\"");
            sw.Write(order);
            sw.Write(".0\" xlink:from=\"");
            sw.Write(parentName);
            sw.Write("\" xlink:to=\"");
            sw.Write(name);
            sw.Write("\" weight=\"");
            // weight is a string written unchanged, for example 1 or -1.
            sw.Write(weight);
            sw.Write("\" />\r\n");
        }
        #endregion
    }
}
