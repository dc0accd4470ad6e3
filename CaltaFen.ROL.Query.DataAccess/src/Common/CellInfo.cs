/*
 * Groups the indicators a user has dragged onto a paging direction bar. Each CellInfo holds its
 * own code, title, display name, tree node and direction. Its sort index, level number and both
 * field definitions are read through the attached DummyLevel, so they follow whatever Level
 * currently holds. CellInfos keeps the items in the order they were added.
 */
using System.Collections.Generic;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Query.Common;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    /// <summary>
    /// 拖拽指标，描述拖拽的基本信息。信息包括当前分页模式栏里的方向：横向或是竖向，展示的文本，指向的标识,如“统计量”横向拖拽列的标识名称与标识代码。
    /// </summary>
    public class CellInfo
    {
        /// <summary>
        /// 拖拽排序索引
        /// </summary>
        public int dragid
        {
            get
            {
                // Without a Level the sort index falls back to 0, the same value a level with
                // Dragid 0 would give.
                if (Level != null)
                {
                    return Level.Dragid;
                }
                return 0;
            }
        }

        /// <summary>
        /// 指标在树节点上的标识
        /// </summary>
        public LevelNode Node { get; set; }
        /// <summary>
        /// 指标代码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 指标名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 指标显示代码
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 拖拽指标对应的元数据信息
        /// </summary>
        public FieldDefine SplitSourceFieldDefine
        {
            get
            {
                // Both metadata properties return null until Level is set, so callers must check
                // before reading from them.
                if (Level != null)
                {
                    return Level.SplitSourceFieldDefine;
                }
                return null;
            }
        }

        /// <summary>
        /// 拖拽指标对应的元数据信息
        /// </summary>
        public FieldDefine FieldDefine
        {
            get
            {
                if (Level != null)
                {
                    return Level.FieldDefine;
                }
                return null;
            }
        }

        /// <summary>
        /// 拖拽指标对应的方向排序信息
        /// </summary>
        public PageDirect Direct { get; set; }

        /// <summary>
        /// 拖拽指标名称
        /// </summary>
        public int DragIndex
        {
            get
            {
                if (Level != null)
                {
                    // Returns the level number of the attached DummyLevel, not a position in
                    // CellInfos, and 0 when Level is null.
                    return Level.Level;
                }
                return 0;
            }
        }
        /// <summary>
        /// 拖拽指标错层
        /// </summary>
        public DummyLevel Level { get; set; }
    }


   
    /// <summary>
    /// 拖拽指标信息集合，多个<see cref="CellInfo"/>的集合
    /// </summary>
    public class CellInfos
    {
        /// <summary>
        /// 获取拖拽指标信息集合的数量
        /// </summary>
        public int Count
        {
            // Counts every added entry, including duplicates and nulls, since AddDragInfo adds
            // without any check.
            get { return _cellInfos.Count; }
        }

        /// <summary>
        /// 添加拖拽指标
        /// </summary>
        /// <param name="dragInfo">拖拽指标信息<see cref="CellInfo"/></param>
        public void AddDragInfo(CellInfo dragInfo)
        {
            _cellInfos.Add(dragInfo);
        }
        public List<CellInfo> Getlist()
        {
            // Returns the internal list itself, so adding or removing through it changes this
            // collection and Count.
            return _cellInfos;
        }
        /// <summary>
        /// 私有变量－拖拽集合
        /// </summary>
        private List<CellInfo> _cellInfos = new List<CellInfo>();
    }
}
