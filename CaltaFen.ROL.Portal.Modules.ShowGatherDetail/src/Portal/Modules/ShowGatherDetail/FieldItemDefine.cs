/*
 * Plain serializable data holders with no behaviour of their own: FieldItemDefine describes one
 * field by data link, expressions, view and the links it reads, ShowItem carries what is shown for
 * one cell during drill-down, and GatherCondition is one filter made of a data link, a type code
 * and a value. The tracking plugin fills only DataLinkId on each ShowItem before putting them in
 * session state. Every other member keeps its default of zero, false or null until something else
 * sets it.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;

namespace CaltaFen.ROL.Portal.Modules.ShowGatherDetail
{
    [Serializable]
    public class FieldItemDefine
    {
        public int DataLinkId;
        public string Expression;
        public string FloatExpression;
        public string Description;

        public int ViewId;
        public bool IsFixed;

        public List<int> ReadDataLinks { get; set; }

        public bool OnlyIncludeSelf { get; set; }

        public string FiledCode { get; set; }

        //是否是财务指标
        public bool IsFinancial { get; set; }
    }

    /// <summary>
    /// 历史轨迹钻取时，需要显示的对象信息
    /// </summary>
    [Serializable]
    public class ShowItem
    {
        /// <summary>
        /// Backing fields for CalDataLinkId and CalType; those properties only read and write them,
        /// with no checks.
        /// </summary>
        private int _calDataLinkId;
        private CalculateType _calType;

        public int DataLinkId { get; set; }

        #region 钻取时追溯选中的Cell对应的浮动表Key
        public string FloatKey { get; set; }
        #endregion
        /// <summary>
        /// 单位
        /// </summary> 
        public string FieldValue { get; set; }

        /// <summary>
        /// 聚合dataLinkId
        /// </summary>
        public int CalDataLinkId
        {
            get { return this._calDataLinkId; }
            set { this._calDataLinkId = value; }
        }

        /// <summary>
        /// 聚合类型
        /// </summary>
        public CalculateType CalType
        {
            get { return this._calType; }
            set { this._calType = value; }
        }

        /// <summary>
        /// 层级
        /// </summary> 
        public int Level { get; set; }

        /// <summary>
        /// 属性字段(即调整标志字段)
        /// 0-默认
        /// 1-增加(借：A）
        /// 2-减少(借：R）
        /// 3-增减（借：α）
        /// 4-增加（贷：P）
        /// 5-减少（贷：L）
        /// 6-增减（贷：δ）
        /// 7-恒等于（=）
        /// </summary>
        public int AmountField { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public double Unit { get; set; }
    }

    /// <summary>
    /// 历史轨迹钻取过滤条件
    /// </summary>
    [Serializable]
    public class GatherCondition
    {
        public int DataLinkId { get; set; }

        public byte Type { get; set; }

        public string FieldValue { get; set; }
    }
}
