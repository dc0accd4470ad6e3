/*
 * Holds one record of a data region, and each instance gets a new GUID string as its Key. The
 * copying constructor takes the region id, loading and fixed flags and link cell from a model
 * record, but it sets RecIndex to -1.
 */
using System;

namespace CaltaFen.ROL.Client.GridEditor
{
    internal class RecInfoImpl : IRecInfo
    {
        public RecInfoImpl()
        {
            Key = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// 构造自身的个性化行记录，要拷贝报表的一些统一属性
        /// </summary>
        /// <param name="modelRecImpl"></param>
        public RecInfoImpl(IRecInfo modelRecImpl)
            : this()
        {
            // The body runs after the parameterless constructor, so the copy keeps its own new Key
            // rather than the model's.
            this.RegionId = modelRecImpl.RegionId;
            this.IsLoading = modelRecImpl.IsLoading;
            this.IsFixed = modelRecImpl.IsFixed;

            this.LinkRow = modelRecImpl.LinkRow;
            this.LinkCol = modelRecImpl.LinkCol;

            // RecIndex is set to -1 instead of copied, and RegionData and Tag are left unset, so
            // each copy starts with no data of its own.
            this.RecIndex = -1;
        }
        #region IRecImpl Members

        public string Key { get; private set; }

        public string RegionId { get; set; }

        /// <summary>
        /// 标识是否正在填充数据
        /// </summary>
        public bool IsLoading { get; set; }

        /// <summary>
        /// 固定的，不允许增删改
        /// </summary>
        public bool IsFixed { get; set; }

        /// <summary>
        /// 数据区域的数据
        /// </summary>
        public object RegionData { get; set; }

        //获取链接的单元格列号
        public int LinkCol { get; set; }

        //获取链接的单元格行号
        public int LinkRow { get; set; }

        public object Tag { get; set; }

        public int RecIndex { get; set; }

        #endregion
    }
}
