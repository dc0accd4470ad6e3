/*
 * Keeps generated axis members keyed by member name, along with a free-standing parent member
 * string. Add wraps the name, English value and Chinese value in an AutoMemeberItem and stores it
 * under the name. ExistsMemebr answers whether that name is already stored, and Members exposes
 * the stored items.
 */
using System.Collections.Generic;

namespace DataTransForReportE
{
    /// <summary>
    /// 轴成员集合
    /// </summary>
	internal class AxisDic
    {
        /// <summary>
        /// 成员集合
        /// </summary>
        private Dictionary<string, AutoMemeberItem> _dicMember;

        public AxisDic()
		{
            _dicMember = new Dictionary<string, AutoMemeberItem>();
		}

        /// <summary>
        /// 获取自动成员集
        /// </summary>
        public IEnumerable<AutoMemeberItem> Members
        {
            get
            {
                // Returns the dictionary's live value view rather than a copy, so members added
                // later also appear in it, but calling Add while it is being enumerated throws.
                return _dicMember.Values;
            }
        }

        /// <summary>
        /// 获取或设置父级成员
        /// </summary>
        public string ParentMember { get; set; }

        /// <summary>
        /// 判断指定的成员是否已存在
        /// </summary>
        /// <param name="memberKey"></param>
        /// <returns></returns>
        public bool ExistsMemebr(string memberKey)
        {
            return _dicMember.ContainsKey(memberKey);
        }

        /// <summary>
        /// 追加指定的成员
        /// </summary>
        /// <param name="memberName"></param>
        /// <param name="memeberEnValue"></param>
        /// <param name="memberZhValue"></param>
        public void Add(string memberName, string memeberEnValue, string memberZhValue)
        {
            AutoMemeberItem auto = new AutoMemeberItem()
            {
                Memeber = memberName,
                ZhValue = memberZhValue,
                EnValue = memeberEnValue
            };
            // Dictionary.Add throws ArgumentException on a name already present, so ExistsMemebr
            // is the way to test before adding.
            _dicMember.Add(memberName, auto);
        }

    }
}
