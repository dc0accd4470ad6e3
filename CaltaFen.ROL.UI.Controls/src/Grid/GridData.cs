/*
 * Typed views over nested Dictionary<string, object> trees that hold a grid form's data: the form
 * root, definitions, fixed areas, regions, a region's bounds and links, link formats and per-link
 * cell maps. Each wrapper keeps the dictionary it is given, so reads and writes go straight into
 * the shared tree. Implicit conversions in both directions map null to null. Getters for nested
 * sections create and store an empty dictionary when their key is missing. Numbers and flags are
 * unboxed with direct casts.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    /// <summary>
    /// Root wrapper of a form's data. The State property is the only value not kept in the
    /// dictionary.
    /// </summary>
    [System.Serializable]
    public class FormData
    {
        /// <summary>
        /// 数据对应类型
        /// </summary>
        public enum DataState
        {
            /// <summary>
            /// 正常
            /// </summary>
            Normal = 0,

            /// <summary>
            /// 数据异常
            /// </summary>
            DataError = 1
        }

        /// <summary>
        /// These constants are the exact top-level key names; changing one moves where that value
        /// is read and written.
        /// </summary>
        public const string DefinitionsName = "Defs";
        public const string FixedName = "Fixed";
        public const string FloadName = "Fload";
        public const string TagsName = "Tags";
        public const string RegionsName = "Regions";
        public const string IsPasteName = "IsPaste";
        public const string FormIDName = "FormID";
        public const string CurPeriodName = "CurPeriod";
        /// <summary>
        /// Either a fresh dictionary or the caller's own instance. It is never copied, so changes
        /// are seen by anyone else holding the same dictionary.
        /// </summary>
        private readonly Dictionary<string, object> _jsonData;

        public FormData()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public FormData(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        public Dictionary<string, object> Definitions
        {
            get
            {
                object defs;
                // A key holding something other than a dictionary reads as null. A missing key is
                // first filled with a new empty dictionary, so entries a caller adds land in the
                // tree. Tags and Regions below follow the same rule.
                if (_jsonData.TryGetValue(DefinitionsName, out defs))
                {
                    return defs as Dictionary<string, object>;
                }
                defs = new Dictionary<string, object>();
                _jsonData[DefinitionsName] = defs;
                return defs as Dictionary<string, object>;
            }
        }
        
        public bool IsPaste
        {
            get
            {
                object isPaste;
                if (_jsonData.TryGetValue(IsPasteName, out isPaste))
                {
                    // An explicit null reads as false and is left in place; any other value must
                    // be a boxed bool or the cast throws.
                    if (null == isPaste)
                        return false;
                    return (bool)isPaste;
                }
                // Reading a missing flag writes false into the data, so the key exists after the
                // first read.
                _jsonData[IsPasteName] = false;
                return false;
            }
            set
            {
                _jsonData[IsPasteName] = value;
            }
        }

        /// <summary>
        /// Write-only: the value goes under CurPeriod, and nothing here reads it back.
        /// </summary>
        public string CurPeriod
        {
            set
            {
                _jsonData[CurPeriodName] = value;
            }
        }

        public string FormID
        {
            get
            {
                object formID;
                if (_jsonData.TryGetValue(FormIDName, out formID))
                {
                    // Any stored value is turned into text with ToString, so a numeric id of 12
                    // reads as "12".
                    return formID.ToString();
                }
                // Like IsPaste, a missing id is stored as "" on its first read.
                _jsonData[FormIDName] = "";
                return "";
            }
            set
            {
                _jsonData[FormIDName] = value;
            }
        }

        public Dictionary<string, object> Tags
        {
            get
            {
                object tags;
                if (_jsonData.TryGetValue(TagsName, out tags))
                {
                    return tags as Dictionary<string, object>;
                }
                tags = new Dictionary<string, object>();
                _jsonData[TagsName] = tags;
                return tags as Dictionary<string, object>;
            }
        }

        /// <summary>
        /// The returned dictionary can be wrapped as FormDataRegions to reach individual regions by
        /// id.
        /// </summary>
        public Dictionary<string, object> Regions
        {
            get
            {
                object regions;
                if (_jsonData.TryGetValue(RegionsName, out regions))
                {
                    return regions as Dictionary<string, object>;
                }
                regions = new Dictionary<string, object>();
                _jsonData[RegionsName] = regions;
                return regions as Dictionary<string, object>;
            }
        }
        
        /// <summary>
        /// Unlike Definitions, Tags and Regions, Fixed and Fload also have setters that replace the
        /// whole section. Setting null leaves the key present, so a later get returns null instead
        /// of creating a new dictionary.
        /// </summary>
        public Dictionary<string, object> Fixed
        {
            get
            {
                object fixeds;
                if (_jsonData.TryGetValue(FixedName, out fixeds))
                {
                    return fixeds as Dictionary<string, object>;
                }
                fixeds = new Dictionary<string, object>();
                _jsonData[FixedName] = fixeds;
                return fixeds as Dictionary<string, object>;
            }
            set
            {
                _jsonData[FixedName] = value;
            }
        }

        public Dictionary<string, object> Fload
        {
            get
            {
                object floads;
                if (_jsonData.TryGetValue(FloadName, out floads))
                {
                    return floads as Dictionary<string, object>;
                }
                floads = new Dictionary<string, object>();
                _jsonData[FloadName] = floads;
                return floads as Dictionary<string, object>;
            }
            set
            {
                _jsonData[FloadName] = value;
            }
        }
        
        /// <summary>
        /// The Has checks only test whether the key is present and never create it. Reading
        /// Definitions, Fixed or Fload first makes the matching check true even if nothing was
        /// added.
        /// </summary>
        public bool HasDefinitions
        {
            get
            {
                return _jsonData.ContainsKey(DefinitionsName);
            }
        }

        public bool HasFixed
        {
            get
            {
                return _jsonData.ContainsKey(FixedName);
            }
        }

        public bool HasFload
        {
            get
            {
                return _jsonData.ContainsKey(FloadName);
            }
        }


        /// <summary>
        /// Returns the wrapped dictionary itself, so converting to a dictionary and back yields a
        /// new wrapper over the same instance.
        /// </summary>
        public static implicit operator Dictionary<string, object>(FormData formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonData;
        }

        /// <summary>
        /// Wraps without copying. Each conversion makes a new wrapper object, so two conversions of
        /// one dictionary are different objects that share data.
        /// </summary>
        public static implicit operator FormData(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new FormData(jsonData);
        }
        /// <summary>
        /// Held on the wrapper rather than in the dictionary, so it is lost when converting to
        /// Dictionary&lt;string, object&gt; and is 0 on any wrapper made from one.
        /// </summary>
        public int State { get; set; }
    }


    /// <summary>
    /// Two-level map: each rid key holds an inner dictionary that maps lid to a string value.
    /// </summary>
    [System.Serializable]
    public class FormDataDefinitions
    {
        private readonly Dictionary<string, object> _jsonData;

        public FormDataDefinitions()
        {
            _jsonData = new Dictionary<string, object>();
        }

        /// <summary>
        /// 实例化一个表单定义
        /// </summary>
        /// <param name="jsonData">表单定义的json数据</param>
        public FormDataDefinitions(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        /// <summary>
        /// Creates the inner dictionary the first time a rid is used, then sets or overwrites the
        /// lid. Put("r1","l1","v") on empty data leaves {r1:{l1:"v"}}, and a second Put with the
        /// same rid and lid replaces "v".
        /// </summary>
        public void Put(string rid,string lid,string value)
        {
            if (!_jsonData.ContainsKey(rid))
            {
                // The capacity of 4 is only an initial size; the inner map grows as more lids are
                // added.
                _jsonData[rid] = new Dictionary<string, object>(4);
            }
            (_jsonData[rid] as Dictionary<string,object>)[lid] = value;
        }

        /// <summary>
        /// Drops every lid under rid; a missing rid does nothing.
        /// </summary>
        public void Remove(string rid)
        {
            _jsonData.Remove(rid);
        }

        /// <summary>
        /// Touches only a rid that exists, and removing a lid that is absent does nothing.
        /// </summary>
        public void Remove(string rid,string lid)
        {
            if (_jsonData.ContainsKey(rid))
            {
                (_jsonData[rid] as Dictionary<string, object>).Remove(lid);
            }
        }

        public static implicit operator Dictionary<string, object>(FormDataDefinitions formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonData;
        }

        public static implicit operator FormDataDefinitions(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new FormDataDefinitions(jsonData);
        }
    }

    /// <summary>
    /// Maps area ids to per-area dictionaries of filled-in data.
    /// </summary>
    [System.Serializable]
    public class FormDataFixed
    {
        private readonly Dictionary<string, object> _jsonData;

        public FormDataFixed()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public FormDataFixed(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        /// <summary>
        /// 获取或设置某一区域的填报数据
        /// </summary>
        /// <param name="areaId">区域id</param>
        /// <returns></returns>
        public Dictionary<string, object> this[string areaId]
        {
            get
            {
                object fixeds;
                
                // A missing area gets an empty dictionary stored under its id, so the first read
                // of any id also adds it to Areas.
                if (_jsonData.TryGetValue(areaId, out fixeds))
                {
                    return fixeds as Dictionary<string, object>;
                }
                fixeds = new Dictionary<string, object>();
                _jsonData[areaId] = fixeds;
                return fixeds as Dictionary<string, object>;
            }
            set
            {
                _jsonData[areaId] = value;
            }
        }

        /// <summary>
        /// A live view of the keys: it reflects later additions and removals, and changing the data
        /// while enumerating it throws.
        /// </summary>
        public ICollection<string> Areas
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        /// <summary>
        /// Unlike the indexer, Has never adds the area.
        /// </summary>
        public bool Has(string areaId)
        {
            return _jsonData.ContainsKey(areaId);
        }

        public static implicit operator Dictionary<string, object>(FormDataFixed formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonData;
        }

        public static implicit operator FormDataFixed(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new FormDataFixed(jsonData);
        }
    }

    /// <summary>
    /// Maps region ids to region dictionaries, with the same create-on-read indexer as
    /// FormDataFixed.
    /// </summary>
    [System.Serializable]
    public class FormDataRegions
    {
        private readonly Dictionary<string, object> _jsonData;

        public FormDataRegions()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public FormDataRegions(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        /// <summary>
        /// 获取或设置某一区域的填报数据
        /// </summary>
        /// <param name="regionid">区域id</param>
        /// <returns></returns>
        public Dictionary<string, object> this[string regionid]
        {
            get
            {
                object regions;
                if (_jsonData.TryGetValue(regionid, out regions))
                {
                    return regions as Dictionary<string, object>;
                }
                regions = new Dictionary<string, object>();

                _jsonData[regionid] = regions;
                return regions as Dictionary<string, object>;
            }
            set
            {
                _jsonData[regionid] = value;
            }
        }



        /// <summary>
        /// A lookup that creates nothing and returns null for a missing id. A stored null converts
        /// to null, and a stored value that is not a dictionary makes the direct cast throw.
        /// </summary>
        public FormDataRegion getFormDataRegion(string regionid)
        {
            object regions;
            if (_jsonData.TryGetValue(regionid, out regions))
            {
                return (FormDataRegion)(Dictionary<string, object>)regions;
            }
            return null;
        }

        /// <summary>
        /// The same live key view as FormDataFixed.Areas, here holding region ids.
        /// </summary>
        public ICollection<string> Areas
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public bool Has(string areaId)
        {
            return _jsonData.ContainsKey(areaId);
        }

        public static implicit operator Dictionary<string, object>(FormDataRegions formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonData;
        }

        public static implicit operator FormDataRegions(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new FormDataRegions(jsonData);
        }
    }

    /// <summary>
    /// Wraps one data link's format entry. Each property reads and writes the key named by its
    /// constant; cD, for example, uses "cD".
    /// </summary>
    [System.Serializable]
    public class DataLinkFormat
    {
        public const string ColorName = "Color";

        //  表单id
        public const string LidName = "Lid";

        // 数据id
        public const string LinkYName = "LinkY";
        public const string LinkXName = "LinkX";

        // 单元格数据类型
        public const string CdName = "cD";
        // 数字取整类型
        public const string DcmName = "Dcm";
        public const string iMName = "iM";
        // 校验公式
        public const string vMName = "vM";
        // 前置验证方法
        public const string dFName = "dF";
        /// <summary>
        /// The constant named dTName holds the lowercase key "dt", which the dt property uses.
        /// </summary>
        public const string dTName = "dt";
        // 单元格数据值验证方法
        public const string fFSName = "fFS";
        private readonly Dictionary<string, object> _jsonObject;

        public DataLinkFormat()
        {
            _jsonObject = new Dictionary<string, object>();
        }

        public DataLinkFormat(Dictionary<string, object> jsonObject)
        {
            _jsonObject = jsonObject;
        }

        public string cD
        {
            get
            {
                object cd;

                // A missing key and a stored null both read as ""; other values go through
                // ToString. None of the getters in this class write a default back.
                if (_jsonObject.TryGetValue(CdName, out cd))
                {
                    if (null == cd)
                    {
                        return "";
                    }
                    return cd.ToString();
                }

                return "";
            }
            set
            {
                _jsonObject[CdName] = value;
            }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        public string dt
        {
            get
            {
                object dt;

                if (_jsonObject.TryGetValue(dTName, out dt))
                {
                    if (null == dt)
                    {
                        return "";
                    }
                    return dt.ToString();
                }

                return "";
            }
            set
            {
                _jsonObject[dTName] = value;
            }
        }

        public string dF
        {
            get
            {
                object dF;

                if (_jsonObject.TryGetValue(dFName, out dF))
                {
                    if (null == dF)
                    {
                        return "";
                    }
                    return dF.ToString();
                }

                return "";
            }
            set
            {
                _jsonObject[dFName] = value;
            }
        }

        public string iM
        {
            get
            {
                object iM;

                if (_jsonObject.TryGetValue(iMName, out iM))
                {
                    if (null == iM)
                    {
                        return "";
                    }
                    return iM.ToString();
                }

                return "";
            }
            set
            {
                _jsonObject[iMName] = value;
            }
        }

        public string vM
        {
            get
            {
                object vM;

                if (_jsonObject.TryGetValue(vMName, out vM))
                {
                    if (null == vM)
                    {
                        return "";
                    }
                    return vM.ToString();
                }

                return "";
            }
            set
            {
                _jsonObject[vMName] = value;
            }
        }

        public string fFS
        {
            get
            {
                object fFS;

                if (_jsonObject.TryGetValue(fFSName, out fFS))
                {
                    if (null == fFS)
                    {
                        return "";
                    }
                    return fFS.ToString();
                }

                return "";
            }
            set
            {
                _jsonObject[fFSName] = value;
            }
        }
        /// <summary>
        /// The value stored under Dcm must be a boxed int, so a boxed double such as 2.0 makes the
        /// cast throw. A missing value or null reads as 0.
        /// </summary>
        public int dCM
        {
            get
            {
                object dcm;

                if (_jsonObject.TryGetValue(DcmName, out dcm))
                {
                    if (null == dcm)
                    {
                        return 0;
                    }
                    return (int)dcm;
                }

                return 0;
            }
            set
            {
                _jsonObject[DcmName] = value;
            }
        }

        public string Lid
        {
            get
            {
                object linkId;

                if (_jsonObject.TryGetValue(LidName, out linkId))
                {
                    if (linkId == null)
                    {
                        return "";
                    }
                    return linkId.ToString();
                }

                return "";
            }

            set
            {
                _jsonObject[LidName] = value;
            }
        }

        public string Color
        {
            get
            {
                object color;
                if (_jsonObject.TryGetValue(ColorName, out color))
                {
                    // Unlike the other string properties, Color reads as null when the key is
                    // missing or the stored value is not a string, so a stored number also gives
                    // null.
                    return color as string;
                }
                return null;
            }
            set
            {
                _jsonObject[ColorName] = value;
            }
        }

        /// <summary>
        /// 数据Id
        /// </summary>
        public string LinkY
        {
            get
            {
                object linkId;

                if (_jsonObject.TryGetValue(LinkYName, out linkId))
                {
                    if (linkId == null)
                    {
                        return "";
                    }
                    return linkId.ToString();
                }

                return "";
            }

            set
            {
                _jsonObject[LinkYName] = value;
            }
        }

        public string LinkX
        {
            get
            {
                object linkId;

                if (_jsonObject.TryGetValue(LinkXName, out linkId))
                {
                    if (linkId == null)
                    {
                        return "";
                    }
                    return linkId.ToString();
                }

                return "";
            }

            set
            {
                _jsonObject[LinkXName] = value;
            }
        }

        public static implicit operator Dictionary<string, object>(DataLinkFormat formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonObject;
        }

        public static implicit operator DataLinkFormat(Dictionary<string, object> jsonObject)
        {
            if (null == jsonObject)
            {
                return null;
            }
            return new DataLinkFormat(jsonObject);
        }
    }

    /// <summary>
    /// One region's dictionary: its form id, kind, four bounds and a DataLinks sub-dictionary.
    /// </summary>
    [System.Serializable]
    public class FormDataRegion
    {
        /// <summary>
        /// FormIdName uses the same key text as FormData.FormIDName, but here it is looked up
        /// inside a region's dictionary.
        /// </summary>
        public const string FormIdName = "FormID";
        public const string RegionKindName = "RegionKind";
        public const string RegionLeftName = "RegionLeft";
        public const string RegionTopName = "RegionTop";
        public const string RegionRightName = "RegionRight";
        public const string RegionBottomName = "RegionBottom";

        public const string DataLinksName = "DataLinks";

        private readonly Dictionary<string, object> _jsonData;

        public FormDataRegion()
        {
            _jsonData = new Dictionary<string, object>();
        }
        /// <summary>
        /// Created empty and stored on first read, like FormData's sections.
        /// </summary>
        public Dictionary<string, object> DataLinks
        {
            get
            {
                object dataLinks;
                if (_jsonData.TryGetValue(DataLinksName, out dataLinks))
                {
                    return dataLinks as Dictionary<string, object>;
                }
                dataLinks = new Dictionary<string, object>();
                _jsonData[DataLinksName] = dataLinks;
                return dataLinks as Dictionary<string, object>;
            }
        }

        public FormDataRegion(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        /// <summary>
        /// 是否具有某一项
        /// </summary>
        /// <param name="itemid"></param>
        /// <returns></returns>
        public bool Has(string itemid)
        {
            // Tests any key in the region dictionary. It becomes true for DataLinks, RegionKind or
            // a bound once that property has been read, because those getters store a default.
            return _jsonData.ContainsKey(itemid);
        }

        public string FormID
        {
            get
            {
                object formID;
                if (_jsonData.TryGetValue(FormIdName, out formID))
                {
                    // Returns null when the key is missing or the value is not a string, and
                    // stores nothing.
                    return formID as string;
                }
                return null;
            }
            set
            {
                _jsonData[FormIdName] = value;
            }
        }

        public int RegionKind
        {
            get
            {
                object regionKind;
                if (_jsonData.TryGetValue(RegionKindName, out regionKind))
                {
                    if (null == regionKind)
                    {
                        return 0;
                    }
                    return (int)regionKind;
                }
                // A missing kind is stored as 0 on first read, and a present value must be a boxed
                // int. RegionLeft, RegionTop, RegionRight and RegionBottom follow the same rule.
                _jsonData[RegionKindName] = 0;
                return 0;
            }
            set
            {
                _jsonData[RegionKindName] = value;
            }
        }

        public int RegionLeft
        {
            get
            {
                object regionLeft;
                if (_jsonData.TryGetValue(RegionLeftName, out regionLeft))
                {
                    if (null == regionLeft)
                    {
                        return 0;
                    }
                    return (int)regionLeft;
                }
                _jsonData[RegionLeftName] = 0;
                return 0;
            }
            set
            {
                _jsonData[RegionLeftName] = value;
            }
        }

        public int RegionTop
        {
            get
            {
                object regionTop;
                if (_jsonData.TryGetValue(RegionTopName, out regionTop))
                {
                    if (null == regionTop)
                    {
                        return 0;
                    }
                    return (int)regionTop;
                }
                _jsonData[RegionTopName] = 0;
                return 0;
            }
            set
            {
                _jsonData[RegionTopName] = value;
            }
        }

        public int RegionRight
        {
            get
            {
                object regionRight;
                if (_jsonData.TryGetValue(RegionRightName, out regionRight))
                {
                    if (null == regionRight)
                    {
                        return 0;
                    }
                    return (int)regionRight;
                }
                _jsonData[RegionRightName] = 0;
                return 0;
            }
            set
            {
                _jsonData[RegionRightName] = value;
            }
        }

        public int RegionBottom
        {
            get
            {
                object regionBottom;
                if (_jsonData.TryGetValue(RegionBottomName, out regionBottom))
                {
                    if (null == regionBottom)
                    {
                        return 0;
                    }
                    return (int)regionBottom;
                }
                _jsonData[RegionBottomName] = 0;
                return 0;
            }
            set
            {
                _jsonData[RegionBottomName] = value;
            }
        }

        public static implicit operator Dictionary<string, object>(FormDataRegion formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonData;
        }

        public static implicit operator FormDataRegion(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new FormDataRegion(jsonData);
        }
    }

    /// <summary>
    /// Maps data link ids to cell dictionaries, each handed out as a FormDataCell.
    /// </summary>
    [System.Serializable]
    public class FormDataFixedRegion
    {
        private readonly Dictionary<string, object> _jsonData;

        public FormDataFixedRegion()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public FormDataFixedRegion(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        /// <summary>
        /// There is no setter. A missing link id gets a new empty dictionary, which is stored and
        /// then converted, so reading any id also adds it to DataLinks.
        /// </summary>
        public FormDataCell this[string dataLinkId]
        {
            get
            {
                object dc;
                if (_jsonData.TryGetValue(dataLinkId, out dc))
                {
                    return (FormDataCell)(dc as Dictionary<string, object>);
                }
                dc = new Dictionary<string, object>();
                _jsonData[dataLinkId] = dc;
                return (FormDataCell)(dc as Dictionary<string, object>);
            }
        }

        /// <summary>
        /// A live view of the link ids present, including ids added only by reading them through
        /// the indexer.
        /// </summary>
        public ICollection<string> DataLinks
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public bool Has(string dataLinkId)
        {
            return _jsonData.ContainsKey(dataLinkId);
        }

        public static implicit operator Dictionary<string, object>(FormDataFixedRegion formData)
        {
            if (null == formData)
            {
                return null;
            }
            return formData._jsonData;
        }

        public static implicit operator FormDataFixedRegion(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new FormDataFixedRegion(jsonData);
        }
    }

    /// <summary>
    /// Maps data link ids to per-cell property dictionaries exposed as CellProperty, with the same
    /// create-on-read indexer as FormDataFixedRegion but no Has method.
    /// </summary>
    [System.Serializable]
    public class CellPropertys
    {
        private readonly Dictionary<string, object> _jsonData;

        public CellPropertys()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public CellPropertys(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }

        /// <summary>
        /// Reading a missing id stores an empty dictionary, so it appears in DataLinks afterwards.
        /// </summary>
        public CellProperty this[string dataLinkId]
        {
            get
            {
                object cp;
                if (_jsonData.TryGetValue(dataLinkId, out cp))
                {
                    return (CellProperty)(cp as Dictionary<string, object>);
                }
                cp = new Dictionary<string, object>();
                _jsonData[dataLinkId] = cp;
                return (CellProperty)(cp as Dictionary<string, object>);
            }
        }

        public ICollection<string> DataLinks
        {
            get
            {
                return _jsonData.Keys;
            }
        }



        public static implicit operator Dictionary<string, object>(CellPropertys cellPropertys)
        {
            if (null == cellPropertys)
            {
                return null;
            }
            return cellPropertys._jsonData;
        }

        public static implicit operator CellPropertys(Dictionary<string, object> jsonData)
        {
            if (null == jsonData)
            {
                return null;
            }
            return new CellPropertys(jsonData);
        }
    }
}
