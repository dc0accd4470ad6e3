/*
 * Wraps a string-keyed dictionary holding one floating region's data, so that dictionary is itself
 * the stored form. Each property reads and writes its own entry, and the data links live in a
 * nested dictionary under DataLinks, one entry per data link id. Both constructors make sure that
 * nested dictionary exists and is shared with the wrapper, so a change made through either one
 * shows in the other. The State and Index getters and the indexer add default entries on a miss,
 * so reading can change the dictionary. Implicit conversions turn the wrapper and the dictionary
 * into each other without copying.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    /// <summary>
    /// 浮动区域
    /// </summary>
    [Serializable]
    public class FormDataFloadRegionData
    {
        /// <summary>
        /// Entry names used as keys in the underlying dictionary; changing one changes the stored
        /// format.
        /// </summary>
        public const string KeyName = "Key";
        public const string StateName = "State";
        public const string DataLinksName = "DataLinks";
        public const string IndexName = "Index";
        public const string ExtentInfoName = "ExtentInfo";

        /// <summary>
        /// 未处理: 0
        /// 插入: 1
        /// 更新: 2
        /// 删除: 3
        /// 虚拟: 9
        /// </summary>
        public enum StateCode
        {
            /// <summary>
            /// State is stored as an int, so these codes must be cast before they are compared with
            /// State.
            /// </summary>
            None = 0,
            Append = 1,
            Update = 2,
            Delete = 3,
            Virtual = 9,
        }

        private readonly Dictionary<string, object> _jsonObject;
        private readonly Dictionary<string, object> _dataLinks;

        /// <summary>
        /// 创建浮动区域数据
        /// </summary>
        public FormDataFloadRegionData()
        {
            _jsonObject = new Dictionary<string, object>();
            _dataLinks = new Dictionary<string, object>();
            _jsonObject[DataLinksName] = _dataLinks;
        }

        /// <summary>
        /// 获取浮动区域
        /// </summary>
        /// <param name="jsonObject"></param>
        public FormDataFloadRegionData(Dictionary<string, object> jsonObject)
        {
            // The given dictionary is kept, not copied, so every later write lands in the caller's
            // object.
            _jsonObject = jsonObject;
            object obj;
            if (_jsonObject.TryGetValue(DataLinksName, out obj))
            {
                _dataLinks = obj as Dictionary<string, object>;
            }
            else
            {
                _dataLinks = new Dictionary<string, object>();
                // A missing DataLinks entry is created and stored, so from then on the nested
                // dictionary is part of the stored form.
                _jsonObject[DataLinksName] = _dataLinks;
            }
        }

        /// <summary>
        /// 区域 ID
        /// </summary>
        public string Key
        {
            get
            {
                object value;
                this._jsonObject.TryGetValue(KeyName, out value);
                return value != null ? value.ToString() : null;
            }

            set
            {
                this._jsonObject[KeyName] = value;
            }
        }

        /// <summary>
        /// 区域拓展信息
        /// </summary>
        public Dictionary<string, object> ExtentInfo
        {
            get
            {
                object value;
                this._jsonObject.TryGetValue(ExtentInfoName, out value);
                // Returns null when the entry is absent; a stored value of any other type makes
                // the cast throw InvalidCastException.
                return (Dictionary<string, object>)value;
            }
            set
            {
                this._jsonObject[ExtentInfoName] = value;
            }
        }

        /// <summary>
        /// 数据状态码 0 未改变
        /// </summary>
        public int State
        {
            get
            {
                object value;
                if (this._jsonObject.TryGetValue(StateName, out value))
                {
                    // Unboxing needs exactly a boxed int; a stored long or other numeric type
                    // throws InvalidCastException.
                    return (int)value;
                }
                else
                {
                    // On a miss the default 0 is written back, so reading State on fresh data adds
                    // a State entry.
                    value = 0;
                    _jsonObject[StateName] = value;
                    return (int)value;
                }
            }

            set
            {
                this._jsonObject[StateName] = value;
            }
        }

        /// <summary>
        /// 批改前对象的序号
        /// </summary>
        public int Index
        {
            get
            {
                object value;
                if (this._jsonObject.TryGetValue(IndexName, out value))
                {
                    return (int)value;
                }
                else
                {
                    // As with State, a missing Index is stored as 0 on first read.
                    value = 0;
                    _jsonObject[IndexName] = value;
                    return (int)value;
                }
            }

            set
            {
                this._jsonObject[IndexName] = value;
            }
        }

        /// <summary>
        /// 获取所有的数据间 ID
        /// </summary>
        public ICollection<string> DataLinks
        {
            get
            {
                // A live view of the keys that reflects later additions, including those the
                // indexer makes.
                return this._dataLinks.Keys;
            }
        }

        /// <summary>
        /// 访问指定数据 ID 的统计数据实例
        /// </summary>
        /// <param name="dataLinkId">Data_linkID，唯一名称，通过该 QName 访问该节点</param>
        public FormDataCell this[string dataLinkId]
        {
            get
            {
                object value;
                if (this._dataLinks.TryGetValue(dataLinkId, out value))
                {
                    return (Dictionary<string, object>)value;
                }

                // An unknown id gets a new empty dictionary stored under it, so the first read of
                // any id raises Count by one; the returned dictionary is converted to
                // FormDataCell.
                value = new Dictionary<string, object>();
                this._dataLinks[dataLinkId] = value;
                return (Dictionary<string, object>)value;
            }
        }

        /// <summary>
        /// 获取数据间的个数
        /// </summary>
        public int Count
        {
            get
            {
                return this._dataLinks.Count;
            }
        }

        /// <summary>
        /// 从浮动区域实例中隐式转换为字典类型
        /// </summary>
        /// <param name="formData"></param>
        /// <returns></returns>
        public static implicit operator Dictionary<string, object>(FormDataFloadRegionData formData)
        {
            // Hands back the same dictionary the wrapper edits; null stays null.
            return formData != null ? formData._jsonObject : null;
        }

        /// <summary>
        /// 从字典类型隐式转换位浮动区域实例中隐式转换
        /// </summary>
        /// <param name="jsonObject"></param>
        /// <returns></returns>
        public static implicit operator FormDataFloadRegionData(Dictionary<string, object> jsonObject)
        {
            // Wraps the given dictionary without copying; null maps to null rather than to empty
            // data.
            return jsonObject != null ? new FormDataFloadRegionData(jsonObject) : null;
        }
    }
}
