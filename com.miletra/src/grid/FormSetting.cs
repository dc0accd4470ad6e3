/*
 * Holds a grid's form settings as one string-keyed dictionary with a sub-dictionary for each
 * section: paging, sorting, totaling, filter, outline and the checked error row keys. Each section
 * getter returns the stored sub-dictionary and creates and inserts an empty one on first read,
 * while the Has properties only test whether the key is present. Because a read creates the key,
 * calling a section getter before its Has check makes that check true. The implicit conversions
 * pass the same dictionary through, so callers can edit sections and then hand the whole object on
 * as JSON data.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class FormSetting
    {
        /// <summary>
        /// These are the keys of the top-level sections. Inside this class the FilterInfo constant
        /// hides the FilterInfo class name, so Filter and HasFilter use the string.
        /// </summary>
        public const string PagingInfo = "Paging";
        public const string SortingInfo = "Sorting";
        public const string TotalingInfo = "Totaling";
        public const string FilterInfo = "Filter";
        public const string CheckErrorRowKeyDataInfo = "CheckErrorRowKey";
        public const string SetingOutlineInfo = "SetingOutline";

        #region 分页信息
        public Dictionary<string, object> Paging
        {
            get
            {
                object regionObj;
                // If the key exists but holds anything other than Dictionary<string, object>,
                // including null, the getter returns null and leaves the stored value in place.
                if (_jsonData.TryGetValue(PagingInfo, out regionObj))
                {
                    return regionObj as Dictionary<string, object>;
                }
                // The new dictionary is stored before it is returned, so later reads return this
                // same instance and edits to it persist in the settings.
                regionObj = new Dictionary<string, object>();
                _jsonData[PagingInfo] = regionObj;
                return regionObj as Dictionary<string, object>;
            }
        }
        #endregion

        #region 排序信息

        public Dictionary<string, object> Sorting
        {
            get
            {
                object regionObj;
                if (_jsonData.TryGetValue(SortingInfo, out regionObj))
                {
                    return regionObj as Dictionary<string, object>;
                }
                regionObj = new Dictionary<string, object>();
                _jsonData[SortingInfo] = regionObj;
                return regionObj as Dictionary<string, object>;
            }
        }
        #endregion

        #region 合计信息

        public Dictionary<string, object> Totaling
        {
            get
            {
                object regionObj;
                if (_jsonData.TryGetValue(TotalingInfo, out regionObj))
                {
                    return regionObj as Dictionary<string, object>;
                }
                regionObj = new Dictionary<string, object>();
                _jsonData[TotalingInfo] = regionObj;
                return regionObj as Dictionary<string, object>;
            }
        }
        #endregion

        #region 行过滤信息

        public Dictionary<string, object> Filter
        {
            get
            {
                object regionObj;
                if (_jsonData.TryGetValue(FilterInfo, out regionObj))
                {
                    return regionObj as Dictionary<string, object>;
                }
                regionObj = new Dictionary<string, object>();
                _jsonData[FilterInfo] = regionObj;
                return regionObj as Dictionary<string, object>;
            }
        }
        #endregion

        #region 分组信息

        public Dictionary<string, object> SetingOutline
        {
            get
            {
                object regionObj;
                if (_jsonData.TryGetValue(SetingOutlineInfo, out regionObj))
                {
                    return regionObj as Dictionary<string, object>;
                }
                regionObj = new Dictionary<string, object>();
                _jsonData[SetingOutlineInfo] = regionObj;
                return regionObj as Dictionary<string, object>;
            }
        }
        #endregion


        #region 验证错误行列表GridData.CheckErrorRowKeyData
        public IDictionary<int, IList<string>> CheckErrorRowKeyData
        {
            get
            {
                object regionObj;
                if (_jsonData.TryGetValue(CheckErrorRowKeyDataInfo, out regionObj))
                {
                    // The cast succeeds only for a value that implements IDictionary<int,
                    // IList<string>>, so a string-keyed dictionary stored under this key reads as
                    // null.
                    return regionObj as IDictionary<int, IList<string>>;
                }
                regionObj = new Dictionary<int, IList<string>>();
                _jsonData[CheckErrorRowKeyDataInfo] = regionObj;
                return regionObj as IDictionary<int, IList<string>>;
            }
        }
        #endregion

        #region 判断是否存在分页信息
        public bool HasPagingp
        {
            get
            {
                // This is true as soon as the key exists, even when its value is null or empty or
                // was created by reading Paging.
                return _jsonData.ContainsKey(PagingInfo);
            }
        }
        #endregion

        #region 判断是否存在排序信息
        public bool HasSorting
        {
            get
            {
                return _jsonData.ContainsKey(SortingInfo);
            }
        }
        #endregion

        #region 判断是否存在合计信息
        public bool HasTotaling
        {
            get
            {
                return _jsonData.ContainsKey(TotalingInfo);
            }
        }
        #endregion

        #region 判断是否存在行过滤信息
        public bool HasFilter
        {
            get
            {
                return _jsonData.ContainsKey(FilterInfo);
            }
        }
        #endregion

        #region 判断是否存在分组信息
        public bool HasSetingOutline
        {
            get
            {
                return _jsonData.ContainsKey(SetingOutlineInfo);
            }
        }
        #endregion

        #region 判断是否存在验证错误行列表GridData.CheckErrorRowKeyData
        public bool HasCheckErrorRowKeyData
        {
            get
            {
                return _jsonData.ContainsKey(CheckErrorRowKeyDataInfo);
            }
        }
        #endregion

        #region 隐式类型转换

        public static implicit operator Dictionary<string, object>(FormSetting formSetting)
        {
            // Both conversions map null to null, so a missing setting passes through without
            // throwing.
            return formSetting == null ? null : formSetting._jsonData;
        }

        public static implicit operator FormSetting(Dictionary<string, object> jsonData)
        {
            return jsonData == null ? null : new FormSetting(jsonData);
        }
        #endregion

        private readonly Dictionary<string, object> _jsonData;

        public FormSetting()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public FormSetting(Dictionary<string, object> jsonData)
        {
            // A null dictionary is replaced by a new empty one, so the section getters never see a
            // null store. A non-null argument is shared, not copied.
            _jsonData = jsonData ?? new Dictionary<string, object>();
        }
    }
}
