/*
 * Turns one table cell's row and column dimension selections into a single element-plus-axes
 * description, and defines plain holders for a period and a unit. Callers fill Row, Col and the
 * two item lists, then call ToElmWrappper. The first call builds the result and caches it, so the
 * lists must be complete before that call. Period and Unit only store their constructor arguments.
 */
using CaltaFen.XBRL.Core.Common;
using CaltaFen.XBRL.Core.DimensionViewer;
using CaltaFen.XBRL.InstanceService;
using CaltaFen.XBRL.TaxonomyService;
using System;
using System.Collections.Generic;
using Arc=CaltaFen.XBRL.TaxonomyService.Arc;

namespace CaltaFen.XBRL.Core.CellModel
{
    /// <summary>
    /// 单格参数
    /// </summary>
    public class CellParaInfo
    {
        public int Row;

        /// <summary>
        /// 列
        /// </summary>
        public int Col { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public List<IDimItemBase> RowDimItems { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        public List<IDimItemBase> ColDimItems { get; set; }

        /// <summary>
        /// Cached result of ToElmWrappper; once it is set, later edits to RowDimItems or
        /// ColDimItems no longer change what is returned.
        /// </summary>
        ElmWrapper _elmWrapper;
        /// <summary>
        /// 转换为element
        /// </summary>
        /// <returns></returns>
        public ElmWrapper ToElmWrappper()
        {
            if (_elmWrapper != null) return _elmWrapper;

            //维度
            var wrapperAll = new List<AxisWrapper>();
            //元素
            Element elementNode = null;
            // Row items are walked before column items, so when both lists hold an element item
            // the column one wins, since each match overwrites elementNode.
            if (RowDimItems != null)
            {
                foreach (var dim in RowDimItems)
                {
                    // An element item supplies the concept and adds no axis; with no such item in
                    // either list, the wrapper is built with a null element.
                    if (dim is IElmDimItem && dim.Tag is ArcNode)
                    {
                        elementNode = (dim.Tag as ArcNode).Loc.Element;
                        continue;
                    }
                    // Every other item is read as a domain member of the axis held by its parent's
                    // Arc; both casts use as, so a wrong Tag type fails here with a
                    // NullReferenceException.
                    var loc = (dim.Tag as ArcNode).Loc;
                    var axis = (dim.Parent.Tag as Arc).GetLoc();
                    wrapperAll.Add(new AxisWrapper
                                       {
                                           Axis = axis,
                                           DomainItem = loc,
                                       });
                }
            }
            // Column axes are appended after the row axes, each list in its own order.
            if (ColDimItems != null)
            {
                foreach (var dim in ColDimItems)
                {
                    if (dim is IElmDimItem && dim.Tag is ArcNode)
                    {
                        elementNode = (dim.Tag as ArcNode).Loc.Element;
                        continue;
                    }
                    var loc = (dim.Tag as ArcNode).Loc;
                    var axis = (dim.Parent.Tag as Arc).GetLoc();
                    wrapperAll.Add(new AxisWrapper
                    {
                        Axis = axis,
                        DomainItem = loc,
                    });
                }
            }

            _elmWrapper = new ElmWrapper(elementNode, wrapperAll);

            return _elmWrapper; 
        }
    }

    public class Period
    {
        public PeriodTypeEnum Type
        {
            get;
            set;
        }

        public string StartTime
        {
            get;
            set;
        }

        public string EndTime 
        {
            get;
            set;
        }

        public Period(PeriodTypeEnum type, string sTime, string eTime)
        {
            Type = type;
            StartTime = sTime;
            EndTime = eTime;
        }
    }


    public class Unit
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// 分子
        /// </summary>
        public string Numerator
        {
            get;
            set;
        }

        /// <summary>
        /// 分母
        /// </summary>
        public string Denominator
        {
            get;
            set;
        }

        /// <summary>
        /// Single-measure unit: Denominator stays null.
        /// </summary>
        public Unit(string id, string numerator)
        {
            Id = id;
            Numerator = numerator;
            Denominator = null;
        }

        public Unit(string id, string numerator, string denominator)
        {
            Id = id;
            Numerator = numerator;
            Denominator = denominator;
        }
    }
}
