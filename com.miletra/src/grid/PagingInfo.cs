/*
 * Presents a shared string-keyed dictionary as paging state, with page size, current page and page
 * count all read and written as strings under the PageSize, CurPage and PageCount keys.
 * Conversions to and from the dictionary wrap or unwrap the same instance, so values set here
 * appear in whatever dictionary was passed in.
 */
using System.Collections.Generic;

namespace com.miletra.grid
{
    public class PagingInfo
    {
        public const string PageSizeName = "PageSize";
        public const string CurrentPageName = "CurPage";
        public const string PageCountName = "PageCount";//总页数
        public string PageSize
        {
            get
            {
                // A value stored as a number, say 20 from parsed JSON, is not a string and so
                // reads back as null; only the string "20" reads back as "20".
                object rpObj;
                if (_jsonData.TryGetValue(PageSizeName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[PageSizeName] = value;
            }
        }

        public string CurrentPage
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(CurrentPageName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[CurrentPageName] = value;
            }
        }

        public string PageCount
        {
            get
            {
                object rpObj;
                if (_jsonData.TryGetValue(PageCountName, out rpObj))
                {
                    return rpObj as string;
                }
                return null;
            }
            set
            {
                _jsonData[PageCountName] = value;
            }
        }

        public ICollection<string> PagingSet
        {
            get
            {
                return _jsonData.Keys;
            }
        }

        public static implicit operator Dictionary<string, object>(PagingInfo pagingInfo)
        {
            // Converting a null PagingInfo throws NullReferenceException. A null dictionary given
            // to the constructor is kept, so every later access throws.
            return pagingInfo._jsonData;
        }

        public static implicit operator PagingInfo(Dictionary<string, object> jsonData)
        {
            return new PagingInfo(jsonData);
        }

        private readonly Dictionary<string, object> _jsonData;

        public PagingInfo()
        {
            _jsonData = new Dictionary<string, object>();
        }

        public PagingInfo(Dictionary<string, object> jsonData)
        {
            _jsonData = jsonData;
        }
    }
}
