using System.Collections;

namespace CaltaFen.ROL.UI.Chart.Window
{
#if ElreLia
	public
#elif BelteLix
	public
#else
    public
#endif
    class TitleDataEnumerable : IEnumerable, IEnumerator
    {
        private readonly IChartDataResource _DataResource;

        private readonly int count;

        private readonly string _Split = "/";

        private readonly bool _IsRow = true;

        private int curIndex = -1;
        /// <summary>
        /// 复制数据加载器的实例到内部实例
        /// </summary>
        /// <param name="dataResource"></param>
        /// <param name="split">分隔符</param>
        public TitleDataEnumerable(IChartDataResource dataResource, string split, bool isRow)
        {
            _DataResource = dataResource;

            _Split = split;

            _IsRow = isRow;

            if (_IsRow)
            {
                count = _DataResource.RowCount;
            }
            else
            {
                count = _DataResource.ColCount;
            }
        }

        /// <summary>
        /// 获取枚举器
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            Reset();
            return this;
        }
        /// <summary>
        /// 移到下一个
        /// </summary>
        /// <returns></returns>
        public bool MoveNext()
        {
            curIndex++;

            if (curIndex < count)
                return true;

            return false;
        }
        /// <summary>
        /// 重设为初始位置
        /// </summary>
        public void Reset()
        {
            curIndex = -1;
        }
        /// <summary>
        /// 获取当前
        /// </summary>
        public object Current
        {
            get
            {
                if (!_IsRow)
                {
                    return this._DataResource.GetColTitle(curIndex, this._Split);
                }
                else
                {
                    return this._DataResource.GetRowTitle(curIndex, this._Split);
                }
            }
        }
    }
}
