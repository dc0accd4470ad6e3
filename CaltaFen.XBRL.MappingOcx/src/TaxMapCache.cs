/*
 * Caches XBRL taxonomy mapping data and stores it in an INI file under named sections: SYS_XSDZIP,
 * SYS_NS, SYS_ELM, SYS_DIC-prefixed enumeration sections, SYS_DEFMEMBER, SYS_UNIT and SYS_COREXSD.
 * Save takes element, namespace, default-member and unit data from a DTS, plus the cached XsdInfo
 * and enumerations, and writes them out. LoadSysInfoFromIni reads the same sections back into the
 * dictionaries and lists. Enumerations come from the INI when no DTS is given, or from the DTS
 * complex types' enumeration facets when one is. _units is created only by LoadSysInfoFromIni, so
 * that call must come before Save or GetUnit.
 */
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Collections.Generic;
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.InstanceService;

namespace CaltaFen.XBRL.MappingOcx
{
    public class TaxMapCache
    {

        /// <summary>
        /// Keyed by unit Id; null until LoadSysInfoFromIni creates it.
        /// </summary>
        private Dictionary<string, Unit> _units;
        /// <summary>
        /// Outer key is a complex type key, or a section name with the SYS_DIC prefix removed. The
        /// inner map goes from an enumeration code to its full trimmed value.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> _enumDic;
        /// <summary>
        /// Filled from SYS_ELM and keyed by element key.
        /// </summary>
        private readonly Dictionary<string, ElmInfo> _elmDic;

        /// <summary>
        /// The first unit read from SYS_UNIT, or a default unit created when none is available.
        /// </summary>
        private Unit _defUnit;

        /// <summary>
        /// Creates every collection except _units, which needs LoadSysInfoFromIni.
        /// </summary>
        public TaxMapCache()
        {
            _elmDic = new Dictionary<string, ElmInfo>();
            _enumDic = new Dictionary<string, Dictionary<string, string>>();
            DefMembers = new HashSet<string>();
            NameSpaceList = new List<KeyValuePair<string, string>>();
            CoreXsdMapList = new List<CoreXsdMap>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the collections exist before Dts is stored.
        /// </summary>
        public TaxMapCache(DTS dts)
            : this()
        {
            this.Dts = dts;
        }

        public XsdInfo XsdInfo { get; set; }

        /// <summary>
        /// 缺省成员的命名空间:
        /// </summary>
        public HashSet<string> DefMembers { get; private set; }

        public Dictionary<string, ElmInfo> ElmInfoDic { get { return this._elmDic; } }

        public List<CoreXsdMap> CoreXsdMapList { get; set; }

        /// <summary>
        /// xbrl指令中的xmlns:xx="ns"
        /// </summary>
        public List<KeyValuePair<string, string>> NameSpaceList { get; set; }


        public Dictionary<string, Unit> Units { get { return this._units; } }

        public Dictionary<string, Dictionary<string, string>> EnumDic { get { return this._enumDic; } }


        public DTS Dts { get; private set; }

        /// <summary>
        /// Every section is erased before it is written, so keys left from an earlier save cannot
        /// remain. XsdInfo must be set and _units loaded, or this throws.
        /// </summary>
        public void Save(DTS dts, string iniFile)
        {
            using (IniFileWriter iniWriter = new IniFileWriter(iniFile))
            {
                iniWriter.EraseSection("SYS_XSDZIP");
                iniWriter.WriteString("SYS_XSDZIP", "zip", this.XsdInfo.ZipFileName);
                iniWriter.WriteString("SYS_XSDZIP", "point", this.XsdInfo.PointFileName);
                iniWriter.WriteString("SYS_XSDZIP", "scheme", this.XsdInfo.Scheme);
                iniWriter.WriteString("SYS_XSDZIP", "reportDate", this.XsdInfo.ReportDate);
                iniWriter.WriteString("SYS_XSDZIP", "elmZzjg", this.XsdInfo.ZzjgElmKey);
                iniWriter.WriteString("SYS_XSDZIP", "elmQymc", this.XsdInfo.QymcElmKey);

                iniWriter.WriteString("SYS_XSDZIP", "elmBblx", this.XsdInfo.BblxElmKey);

                // One entry for each prefix and namespace declared in the DTS point file, with the
                // prefix as the key.
                iniWriter.EraseSection("SYS_NS");
                foreach (KeyValuePair<string, string> kvp in dts.FileManager.PointFile.GetAllPrefixNamespace())
                {
                    iniWriter.WriteString("SYS_NS", kvp.Key, kvp.Value);
                }


                iniWriter.EraseSection("SYS_ELM");
                // Each element with a non-empty Key gets at most one entry, in the form
                // "period;format;plusType;type".
                foreach (Element elm in dts.ElementList)
                {
                    if (!string.IsNullOrEmpty(elm.Key))
                    {
                        // Period codes: Duration 1, Instant 2, Forever 3, and 0 for any other
                        // value.
                        int perType = 0;
                        switch (elm.PeriodType)
                        {
                            case PeriodTypeEnum.Duration:
                                perType = 1;
                                break;
                            case PeriodTypeEnum.Instant:
                                perType = 2;
                                break;
                            case PeriodTypeEnum.Forever:
                                perType = 3;
                                break;
                        }
                        // An element without a type is written only when it is a tuple, as
                        // "0;0;0;xbrli:tuple". Other untyped elements are skipped.
                        if (string.IsNullOrEmpty(elm.Type))
                        {
                            if ("xbrli:tuple".Equals(elm.SubstitutionGroup))
                            {
                                iniWriter.WriteString("SYS_ELM", elm.Key,
                                                      0 + ";" + 0 + ";" + 0 + ";" + elm.SubstitutionGroup);
                            }
                        }
                        else
                        {
                            ElmDataType dt = TypeTranslateDic.GetDataType(elm.Type);
                            int plusType = 0;
                            // Format is 2 for Date, 0 for Num or dt_Int, and -1 otherwise;
                            // plusType is always 0. For example, an Instant element whose type
                            // maps to Num is written as "2;0;0;" followed by the type name.
                            int format = -1;
                            if (dt == ElmDataType.Date)
                            {
                                format = 2;
                            }
                            else if (dt == ElmDataType.Num || dt == ElmDataType.dt_Int)
                            {
                                format = 0;
                            }

                            iniWriter.WriteString("SYS_ELM", elm.Key,
                                                  perType + ";" + format + ";" + plusType + ";" + elm.Type);
                        }
                    }
                }

                // 写入枚举表列信息:
                foreach (KeyValuePair<string, Dictionary<string, string>> kvp in _enumDic)
                {
                    // Each enumeration gets its own section. For example, key "abc" becomes
                    // section "SYS_DICabc", which LoadEnumDic turns back into "abc".
                    string dicName = "SYS_DIC" + kvp.Key;
                    iniWriter.EraseSection(dicName);
                    foreach (KeyValuePair<string, string> pair in kvp.Value)
                    {
                        iniWriter.WriteString(dicName, pair.Key, pair.Value.Trim());
                    }
                }

                // 维度缺省值:
                {
                    // Keys are "0", "1", and so on. Loading reads only the values, so the index
                    // serves only to keep keys unique.
                    int index = 0;
                    iniWriter.EraseSection("SYS_DEFMEMBER");
                    foreach (string item in dts.DimesionDefualtKey.Keys)
                    {
                        iniWriter.WriteString("SYS_DEFMEMBER", (index++).ToString(), item);
                    }
                }

                iniWriter.EraseSection("SYS_UNIT");
                // When no units exist, a default unit is created, stored and made the default, so
                // SYS_UNIT is never written empty.
                if (_units.Count == 0)
                {
                    _defUnit = UnitSetForm.CreateDefUnit();
                    _units.Add(_defUnit.Id, _defUnit);
                }
                foreach (KeyValuePair<string, Unit> kvp in _units)
                {
                    iniWriter.WriteString("SYS_UNIT", kvp.Key, kvp.Value.ToStr());
                }
            }
        }

        /// <summary>
        /// 从XSD 的枚举表中加载
        /// </summary>
        /// <param name="iniFileName"></param>
        /// <param name="dts"></param>
        private void LoadEnumDic(string iniFileName, DTS dts)
        {
            // With no DTS, enumerations are read from the INI and added to whatever is already
            // cached, and a section key already present makes Add throw. With a DTS, the cache is
            // cleared and rebuilt from the complex types.
            if (dts == null)
            {
                if (string.IsNullOrEmpty(iniFileName))
                {
                    // The file name is checked only on this branch, because the DTS branch does
                    // not read the file.
                    throw new Exception("加载ini文件出错");
                }
                using (IniFileReader iniReader = new IniFileReader(iniFileName))
                {
                    foreach (string item in iniReader.ReadAllSecionNames())
                    {
                        // 枚举表列以 "SYS_DIC" 为前缀:
                        if (item.StartsWith("SYS_DIC"))
                        {
                            Dictionary<string, string> kvpDic = new Dictionary<string, string>();
                            // Strips the prefix to mirror the section names Save builds.
                            this._enumDic.Add(item.Substring("SYS_DIC".Length), kvpDic);

                            foreach (KeyValuePair<string, string> kvp in iniReader.ReadSection(item))
                            {
                                kvpDic.Add(kvp.Key, kvp.Value.Trim());
                            }
                        }
                    }
                }
            }
            else
            {
                _enumDic.Clear();
                foreach (var complexType in dts.ComplexTypeList)
                {
                    if (complexType.HasContent)
                    {
                        List<Facet> facetList = complexType.GetFacets();
                        if (facetList != null && facetList.Count > 0)
                        {
                            Dictionary<string, string> kvpDic = new Dictionary<string, string>();
                            foreach (Facet facet in facetList)
                            {
                                if (facet.FacetType == FacetType.ft_ENUMERATION)
                                {
                                    // The text before the first '|' becomes the key, and the whole
                                    // trimmed value is stored. For example, "01|Yes" gives key
                                    // "01" and value "01|Yes". The same code appearing twice in
                                    // one type makes Add throw.
                                    var str = facet.Value.Split('|');
                                    kvpDic.Add(str[0].Trim(), facet.Value.Trim());

                                }
                            }

                            // Types whose facets include no enumerations get no entry.
                            if (kvpDic.Count > 0)
                            {
                                _enumDic.Add(complexType.Key, kvpDic);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Enumerations load first, then _units is replaced with a fresh dictionary. _elmDic and
        /// DefMembers are not cleared, so loading twice makes the SYS_ELM Add throw on a repeated
        /// key.
        /// </summary>
        public void LoadSysInfoFromIni(DTS dts, string iniFile)
        {
            LoadEnumDic(iniFile, dts);

            _units = new Dictionary<string, Unit>();
            using (IniFileReader iniReader = new IniFileReader(iniFile))
            {

                foreach (KeyValuePair<string, string> kvp in iniReader.ReadSection("SYS_UNIT"))
                {
                    Unit unit = new Unit();
                    unit.FromStr(kvp.Value);
                    // Set only when no default exists yet, so a default from an earlier load or
                    // GetUnit call is kept.
                    if (_defUnit == null)
                    {
                        _defUnit = unit;

                    }
                    // When two entries share a unit Id, the first one read wins.
                    if (!_units.ContainsKey(unit.Id))
                    {
                        _units.Add(unit.Id, unit);
                    }
                }

                foreach (KeyValuePair<string, string> kvp in iniReader.ReadSection("SYS_ELM"))
                {
                    ElmInfo elmInfo = new ElmInfo();
                    elmInfo.Parse(kvp.Value);
                    // A repeated element key throws here.
                    this._elmDic.Add(kvp.Key, elmInfo);
                }

                foreach (KeyValuePair<string, string> pair in iniReader.ReadSection("SYS_DEFMEMBER"))
                {
                    this.DefMembers.Add(pair.Value);
                }


                // Namespace and core XSD lists are replaced, not appended to, on each load.
                this.NameSpaceList = new List<KeyValuePair<string, string>>();
                foreach (KeyValuePair<string, string> pair in iniReader.ReadSection("SYS_NS"))
                {
                    this.NameSpaceList.Add(new KeyValuePair<string, string>(pair.Key, pair.Value));
                }

                this.CoreXsdMapList = new List<CoreXsdMap>();
                foreach (KeyValuePair<string, string> pair in iniReader.ReadSection("SYS_COREXSD"))
                {
                    CoreXsdMap map = new CoreXsdMap();
                    // Expects "namespace;prefix;uri" as written by SaveCoreXsdMap. A value with
                    // fewer than three parts throws IndexOutOfRangeException.
                    var strs = pair.Value.Split(';');
                    map.Namespace = strs[0];
                    map.Prefix = strs[1];
                    map.Uri = strs[2];
                    CoreXsdMapList.Add(map);
                }



                // A missing key is read as null, because null is passed as the default.
                this.XsdInfo = new XsdInfo();

                this.XsdInfo.ZipFileName = iniReader.ReadString("SYS_XSDZIP", "zip", null);
                this.XsdInfo.PointFileName = iniReader.ReadString("SYS_XSDZIP", "point", null);
                this.XsdInfo.Scheme = iniReader.ReadString("SYS_XSDZIP", "scheme", null);
                this.XsdInfo.ReportDate = iniReader.ReadString("SYS_XSDZIP", "reportDate", null);
                this.XsdInfo.ZzjgElmKey = iniReader.ReadString("SYS_XSDZIP", "elmZzjg", null);
                this.XsdInfo.QymcElmKey = iniReader.ReadString("SYS_XSDZIP", "elmQymc", null);
                // elmBblx: 报表类型
                this.XsdInfo.BblxElmKey = iniReader.ReadString("SYS_XSDZIP", "elmBblx", null);


            }
        }

        /// <summary>
        /// Returns the matching unit's Id. An empty or unknown unit name falls back to the default
        /// unit, which is created and added to _units if none exists yet. _units must already be
        /// loaded.
        /// </summary>
        public string GetUnit(string unit)
        {
            Unit u;
            if (string.IsNullOrEmpty(unit) || !_units.TryGetValue(unit, out u))
            {
                if (_defUnit == null)
                {
                    _defUnit = UnitSetForm.CreateDefUnit();
                    _units.Add(_defUnit.Id, _defUnit);
                }
                return _defUnit.Id;
            }
            else
            {
                return u.Id;
            }
        }
        /// <summary>
        /// 加载导入映射表
        /// </summary>
        /// <param name="iniFileName"></param>
        public void LoadImportMap(string iniFileName)
        {


        }

        /// <summary>
        /// 保存核准XSD本地地址映射表，如果映射表有修改（添加、更改）则保存到ini
        /// </summary>
        /// <param name="iniFile"></param>
        public void SaveCoreXsdMap(string iniFile)
        {

            // Entries are keyed Item1, Item2, and so on. The loader ignores the keys and keeps
            // only the list order.
            using (IniFileWriter iniWriter = new IniFileWriter(iniFile))
            {
                iniWriter.EraseSection("SYS_COREXSD");
                int i = 0;
                if (CoreXsdMapList != null)
                {
                    foreach (CoreXsdMap pair in CoreXsdMapList)
                    {
                        string str = pair.Namespace + ";" + pair.Prefix + ";" + pair.Uri;
                        iniWriter.WriteString("SYS_COREXSD", "Item" + (++i), str);
                    }
                }
            }
        }

        public bool CheckCoreXsdSetted(string coreNs)
        {
            return !string.IsNullOrEmpty(coreNs) &&
                (coreNs.StartsWith("http://") ||
                coreNs.StartsWith("file://"));
        }

        /// <summary>
        /// 设置核心XSD地址,可能已经存在，也可能没有
        /// </summary>
        /// <param name="coreNs"></param>
        /// <param name="prefix"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        public bool SetCoreXsd(string coreNs, string prefix, string uri)
        {
            // 维护 CoreXsdMapList 文件列表
            if (CoreXsdMapList == null)
                CoreXsdMapList = new List<CoreXsdMap>();
            // Namespaces must match exactly. A match updates its prefix and URI in place;
            // otherwise a new entry is appended. Both paths return true.
            foreach (var item in CoreXsdMapList)
            {
                if (item.Namespace == coreNs)
                {
                    item.Prefix = prefix;
                    item.Uri = uri;
                    return true;
                }
            }
            //没有找到，则新建:
            CoreXsdMap map = new CoreXsdMap();
            map.Namespace = coreNs;
            map.Prefix = prefix;
            map.Uri = uri;
            CoreXsdMapList.Add(map);
            return true;
        }

        /// <summary>
        /// Creates XsdInfo when it is missing, so the two names can be kept before any INI has been
        /// loaded.
        /// </summary>
        public void SetXsdZipFileName(string xsdZipFile, string pointFileName)
        {
            if (this.XsdInfo == null)
            {
                this.XsdInfo = new XsdInfo();
            }
            this.XsdInfo.PointFileName = pointFileName;
            this.XsdInfo.ZipFileName = xsdZipFile;
        }
    }

    /// <summary>
    /// Holds the SYS_XSDZIP values. Each property maps one-to-one to an INI key in Save and
    /// LoadSysInfoFromIni.
    /// </summary>
    public class XsdInfo
    {
        /// <summary>
        /// 税务分类科目体系文件压缩包文件名
        /// </summary>
        public string ZipFileName { get; set; }

        /// <summary>
        /// 税务分类科目体系点文件名
        /// </summary>
        public string PointFileName { get; set; }

        /// <summary>
        /// SYS_ELM段:组织机构会计要素ID:
        /// </summary>
        public string ZzjgElmKey { get; set; }

        /// <summary>
        /// SYS_ELM段:企业名称会计要素ID:
        /// </summary>
        public string QymcElmKey { get; set; }

        /// <summary>
        /// SYS_ELM段:报表类型会计要素ID:
        /// </summary>
        public string BblxElmKey { get; set; }

        /// <summary>
        /// 默认报送格式
        /// </summary>
        public string Scheme { get; set; }

        /// <summary>
        /// 默认日期
        /// </summary>
        public string ReportDate { get; set; }
    }
}
