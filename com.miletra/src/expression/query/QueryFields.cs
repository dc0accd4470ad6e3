/*
 * Collects distinct query fields and derives, from their tables, the data region a query covers.
 * Add and AddAll skip fields already present by Equals, record whether any field is flagged IsLj,
 * and invalidate the cached single-table alias and execution region. GetDataRegion unions each
 * table's open dimensions and aliases. DoGetExecRegion then removes the master dimensions and adds
 * those dimensions that table restrictions mark with DimValueSet.NoStrictDimValue.
 * CheckConsistency requires that some table covers that cached region, and that a period modifier
 * appears only with a 时期 master dimension.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.miletra.expression.common;

namespace com.miletra.expression.query
{
    /// <summary>
    /// 查询字段放这里
    /// </summary>
    public class QueryFields : IEnumerable<QueryField>
    {

        /// <summary>
        /// The initial capacity is three; Add and AddAll keep duplicates out.
        /// </summary>
        private List<QueryField> _list = new List<QueryField>(3);

        public int Count
        {
            get { return _list.Count; }
        }

        public QueryField this[int index]
        {
            get { return _list[index]; }
        }

        /// <summary>
        /// This is set once any added field reports IsLj, and only Clear resets it.
        /// </summary>
        public bool HasLj { get; private set; }

        /// <summary>
        /// 返回该字段的位置，如果找不到则返回-1
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <returns>字段位置</returns>
        public int IndexOfFieldName(string fieldName)
        {
            // The search is linear by FieldName with string equality, and the first match wins.
            int count = _list.Count;
            for (int i = 0; i < count; ++i)
            {
                QueryField q = _list[i];
                if (q.FieldName == fieldName)
                    return i;
            }
            return -1;
        }

        public bool Add(QueryField queryInfo)
        {
            // List.IndexOf uses the field's Equals, so a field equal to one already stored is not
            // added again and Add returns false.
            bool i = _list.IndexOf(queryInfo) < 0;
            if (i)
            {
                _list.Add(queryInfo);
                if (queryInfo.IsLj)
                    HasLj = true;
                // String.Empty means "not yet computed". Resetting it forces SingleTableAlias to
                // be recalculated. _cacheRegion is reset too, so the execution region is
                // recomputed on the next call.
                _singleTableAlias = String.Empty;
                _cacheRegion = null;
            }
            return i;
        }

        public void AddAll(QueryFields info)
        {
            int l = info.Count;
            for (int i = 0; i < l; ++i)
            {
                QueryField q = info[i];
                // Each new field is handled as Add does, so the caches reset only when at least
                // one new field arrives.
                if (_list.IndexOf(q) < 0)
                {
                    _list.Add(q);
                    if (q.IsLj)
                        HasLj = true;
                    _singleTableAlias = String.Empty;
                    _cacheRegion = null;
                }
            }
        }

        public void Clear()
        {
            _list.Clear();
            // Besides the list, the IsLj flag and both caches reset; AliasSuffix keeps its value.
            HasLj = false;
            _cacheRegion = null;
            _singleTableAlias = String.Empty;
        }

        public IEnumerator<QueryField> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }


        public bool HasSpecifiedField()
        {
            // Returns true when any field carries a period modifier or a dimension restriction; an
            // empty list gives false.
            foreach (QueryField q in _list)
                if (q.PeriodModifier != null || q.DimensionRestriction != null)
                    return true;
            return false;
        }

        public bool CanShareRegion(DataRegion dataRegion)
        {
            // Sharing requires every field's table alias to be in the region and every table's
            // open dimensions to be covered by the region's. At least one table must also match
            // the region's dimensions exactly. Example: region dimensions {"a","b"} with tables
            // opening {"a","b"} and {"a"} share; with only {"a"} they do not. An empty field list
            // returns false.
            if (dataRegion == null)
                return false;

            bool shared = false;
            DimensionSet dimensionSet = dataRegion.Dimensions;
            INameCollection names = dataRegion.TableAliases;
            foreach (QueryField q in this)
            {
                if (!names.Contains(q.Table.Alias))
                {
                    //这种情景有，如果同一个表出现了2次，则会出现2个queryField
                    //出现2个queryField中，如果一个不符合，则所有的QueryField都不匹配
                    return false;
                }
                else if (dimensionSet.CompareTo(q.Table.OpenDimensions) == 0)
                {
                    shared = true;
                }
                else if (!dimensionSet.ContainsAll(q.Table.OpenDimensions))
                {
                    return false;
                }
            }
            return shared;
        }


        public string AliasSuffix { get; set; }
        /// <summary>
        /// 返回仅含出于同一个表格的列的别名，如果不是仅含同一个表格的，返回NULL
        /// </summary>
        public string SingleTableAlias
        {
            get
            {
                // String.Empty marks a value not yet computed. The first field's alias is taken,
                // and the first differing alias sets the value to null and stops the loop. With no
                // fields the value stays String.Empty.
                if (_singleTableAlias == String.Empty)
                {
                    foreach (QueryField q in _list)
                    {
                        if (_singleTableAlias == String.Empty)
                        {
                            _singleTableAlias = q.Table.Alias;
                            continue;
                        }
                        if (_singleTableAlias != q.Table.Alias)
                        {
                            _singleTableAlias = null;
                            break;
                        }
                    }
                }
                return _singleTableAlias;
            }
            // A value set here replaces the computed one until Add, AddAll or Clear resets it.
            set
            {_singleTableAlias = value;}
        }
        private string _singleTableAlias = String.Empty;

        public virtual DataRegion GetDataRegion()
        {
            // has becomes 1 when any field's table has a period modifier. It feeds
            // DataRegion.HasPeriodModifier, which DataRegion.CompareTo checks first.
            int has = 0;
            DimensionCollection dimensionCollection = new DimensionCollection();
            NameSet nameSet = new NameSet();
            foreach (QueryField q in this)
            {
                dimensionCollection.AddAll(q.Table.OpenDimensions);
                // With a suffix, each alias gets it appended, so alias "t1" with suffix "_x"
                // becomes "t1_x". NameSet drops repeats when several fields share a table.
                if (AliasSuffix == null)
                    nameSet.Add(q.Table.Alias);
                else
                    nameSet.Add(q.Table.Alias + AliasSuffix);
                if (q.Table.PeriodModifier != null)
                    has = 1;
            }
            return new DataRegion(dimensionCollection, nameSet, has);
        }

        protected DataRegion _cacheRegion = null;
        public virtual DataRegion GetExecRegion(DimensionSet masterDimensions)
        {
            // Cached on first call, so later calls ignore a different masterDimensions argument
            // until Clear runs or a new field is added.
            if (_cacheRegion == null)
            {
                _cacheRegion = DoGetExecRegion(masterDimensions);
            }
            return _cacheRegion;
        }

        protected DataRegion DoGetExecRegion(DimensionSet masterDimensions)
        {
            //包括输出字段、筛选字段、公式字段、排序字段
            DataRegion q = GetDataRegion();

            // Tracks aliases already handled, so a table shared by several fields has its
            // restriction applied only once.
            HashSet<string> restrictedHash = new HashSet<string>();
            DimensionCollection st = new DimensionCollection();
            st.AddAll(q.Dimensions);
            if (masterDimensions != null)
            {
                //去掉master维度，以保证master维度不会被重置
                st.RemoveAll(masterDimensions);
            }
            //记录下表名，因为表级的设置优先级比较高
            //遍历表级的设置
            foreach (QueryField x in this)
            {
                if (!restrictedHash.Contains(x.Table.Alias))
                {
                    DimValueSet dvs = x.Table.DimensionRestriction;
                    if (dvs != null)
                    {
                        for (int i = 0, l = dvs.Dimensions.Count; i < l; ++i)
                        {
                            // Only entries that are the NoStrictDimValue instance itself, compared
                            // by reference, add their dimension; other restriction values add
                            // nothing.
                            if (ReferenceEquals(dvs[i], DimValueSet.NoStrictDimValue))
                            {
                                // This runs after the master dimensions were removed, so an
                                // unrestricted dimension stays in the result even when it is also
                                // a master dimension.
                                st.Add(dvs.Dimensions[i]);
                            }
                        }
                    }
                    restrictedHash.Add(x.Table.Alias);
                }
            }

            // The aliases and the period flag come unchanged from GetDataRegion; only the
            // dimensions differ.
            return new DataRegion(st, q.TableAliases, q.HasPeriodModifier);
        }


        /// <summary>
        /// 检查一个表达式结果集是否符合FAS的要求
        /// </summary>
        public void CheckConsistency(DimensionSet masterDimensions)
        {
            // Because GetExecRegion caches, this checks the region computed on the first call
            // after the last change to the fields.
            DimensionSet newDimensions = GetExecRegion(masterDimensions).Dimensions;

            int len = Count;
            bool has = false;
            // A null masterDimensions, which GetExecRegion accepts, means no time dimension.
            bool hasTimeDim = masterDimensions != null && masterDimensions.Contains("时期");

            for (int i = 0; i < len; ++i)
            {
                QueryField qf = this[i];
                if (!hasTimeDim)
                {
                    if (qf.Table.PeriodModifier != null)
                    {
                        throw new ExpressionException("时期维度没有确切值，不能设置时期属性");
                    }
                }
                // has is set when some table's open dimensions cover the whole execution region;
                // one such table is enough.
                if (qf.Table.OpenDimensions.ContainsAll(newDimensions))
                {
                    has = true;
                }
            }
            // An empty list passes, since no table is needed.
            if (len > 0 && !has)
            {
                throw new ExpressionException(String.Format("不支持表间交叉查询，缺少包含所有维度集{0}的表",newDimensions.ToString()));
            }
        }

        public void RecruitDimensionsFromStat(DimensionCollection recruitDimensions)
        {

        }
    }
}
