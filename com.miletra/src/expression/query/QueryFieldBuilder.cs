/*
 * Collects the restrictions for one field of a table. A DimValueSet over the table's dimensions
 * holds a fixed value or a marker per dimension, and an optional PeriodModifier holds a period
 * offset. The Add and Set methods fill only a dimension that is still null and report problems by
 * returning a message, with null meaning success. Every restriction or modifier change clears the
 * cached _openDimensions, which OpenDimensions recomputes on demand; on that read it may fold an
 * absolute period modifier into the "时期" restriction.
 */
using System;
using com.miletra.expression.common;
using com.miletra.period;

namespace com.miletra.expression.query {
    public class QueryFieldBuilder : IQueryField {
        /// <summary>
        /// Null or empty means no period offset; the PeriodModifier property reports an empty
        /// instance as null.
        /// </summary>
        private PeriodModifier _modifier;
        private DimValueSet _restriction;
        /// <summary>
        /// Cache for OpenDimensions; null means it must be recomputed.
        /// </summary>
        private DimensionSet _openDimensions;

        public QueryFieldBuilder(string tableName, string fieldName, int dataType, DimensionSet tableDimensions) {
            _restriction = new DimValueSet(tableDimensions);
            TableName = tableName;
            FieldName = fieldName;
            DataType = dataType;
        }

        public string TableName { get; private set; }
        public string FieldName { get; private set; }
        public int DataType { get; private set; }
        public bool IsLj { get; set; }

        public DimensionSet TableDimensions {
            get { return _restriction.Dimensions; }
        }

        public PeriodModifier PeriodModifier {
            get {
                if (_modifier != null && !_modifier.IsEmpty) {
                    return _modifier;
                } else {
                    return null;
                }
            }
        }
        public void CombinePeriodModifier(PeriodModifier value) {
            if (value == null || value.IsEmpty) {
                return;
            }
            // Needs a "时期" dimension and throws ExpressionException otherwise. Offsets are merged
            // into one modifier through union, and any fixed "时期" restriction is cleared so the
            // period comes from the modifier.
            int index = _restriction.Dimensions.IndexOf("时期");
            if (index < 0) {
                throw new ExpressionException("不存在时期维度，不能设置时期偏移");
            }
            if (_modifier == null) {
                _modifier = new PeriodModifier();
            }
            _modifier.union(value);
            this._openDimensions = null;
            _restriction["时期"] = null;
        }
        public DimValueSet DimensionRestriction {
            get {
                // Returns null when no dimension carries a value or marker.
                if (!_restriction.IsAllNull()) {
                    return _restriction;
                } else {
                    return null;
                }
            }
        }

        public string AddRestriction(string dimension, object value) {
            // Returns a message for an unknown or already restricted dimension, so an existing
            // value is never replaced here.
            int index = _restriction.Dimensions.IndexOf(dimension);
            if (index < 0) {
                return String.Format("不存在维度{0}，限定值设置无效", dimension);
            }
            if (_restriction[index] != null) {
                return String.Format("维度{0}已经设置限定值", dimension);
            }
            this._openDimensions = null;
            _restriction[index] = value;
            return null;
        }

        public void CombineRestriction(INameValueProvider restriction) {
            if (restriction == null) {
                return;
            }
            this._openDimensions = null;
            // Through DimValueSet.CopyValues with both flags false, null source values are skipped
            // but non-null ones overwrite existing restrictions, unlike AddRestriction; names
            // outside the table's dimensions are ignored.
            _restriction.CopyValues(restriction, false, false);
        }

        public string SetOpenDimension(string dimension) {
            int index = _restriction.Dimensions.IndexOf(dimension);
            if (index < 0) {
                return String.Format("不存在维度{0}，限定值设置无效", dimension);
            }
            if (_restriction[index] != null) {
                return String.Format("维度{0}已经设置限定值", dimension);
            }
            this._openDimensions = null;
            // The shared '*' marker keeps the dimension in OpenDimensions.
            _restriction[index] = DimValueSet.NoStrictDimValue;
            return null;
        }
        public bool HasSumMerge() {
            return _restriction.HasSumMerge();
        }
        public string SetMergeDimension(string dimension) {
            int index = _restriction.Dimensions.IndexOf(dimension);
            if (index < 0) {
                return String.Format("不存在维度{0}，限定值设置无效", dimension);
            }
            if (_restriction[index] != null) {
                return String.Format("维度{0}已经设置限定值", dimension);
            }
            if (DataType >= 32) {
                return "数据类型不支持合并";
            }
            this._openDimensions = null;
            // The shared '+' marker excludes the dimension from OpenDimensions.
            _restriction[index] = DimValueSet.SumMergeDimValue;
            return null;
        }

        public bool HasDimensionTranslate() {
            for (int i = 0, cnt = _restriction.Dimensions.Count; i < cnt; i++) {
                object value = _restriction[i];
                // The two shared markers are recognised by reference, so any other SpecialValue,
                // including those set by SetDimensionTranslate, counts as a translation.
                if (value is SpecialValue && !ReferenceEquals(value, DimValueSet.SumMergeDimValue) &&
                    !ReferenceEquals(value, DimValueSet.NoStrictDimValue)) {
                    return true;
                }
            }
            return false;
        }

        public string SetDimensionTranslate(string dimension, string tranalateField) {
            int index = _restriction.Dimensions.IndexOf(dimension);
            if (index < 0) {
                return String.Format("不存在维度{0}，限定值设置无效", dimension);
            }
            if (_restriction[index] != null) {
                return String.Format("维度{0}已经设置限定值", dimension);
            }
            this._openDimensions = null;
            // A new SpecialValue carrying the field name marks the dimension for translation and
            // keeps it in OpenDimensions.
            _restriction[index] = new SpecialValue(tranalateField);
            return null;
        }

        public bool IsDimensionOpen(string dimension) {
            // A name outside the table's dimensions reads as null and so is reported open.
            object value = _restriction[dimension];
            return value == null || ReferenceEquals(value, DimValueSet.NoStrictDimValue);
        }
        public DimensionSet OpenDimensions {
            get {
                if (_openDimensions == null) {
                    // An absolute modifier is applied once to a fixed base string, the result is
                    // stored as the "时期" restriction, and the modifier is dropped, so after this
                    // read PeriodModifier returns null and DimensionRestriction includes the
                    // period.
                    if (PeriodModifier != null && !_modifier.IsRelative) {
                        _restriction["时期"] = _modifier.modify("1900N0001");
                        _modifier = null;
                    }
                    // With nothing restricted, the table's own DimensionSet is reused.
                    if (_restriction.IsAllNull()) {
                        _openDimensions = _restriction.Dimensions;
                        return _openDimensions;
                    } else {
                        DimensionCollection dims = new DimensionCollection();
                        for (int i = 0, cnt = _restriction.Dimensions.Count; i < cnt; i++) {
                            object value = _restriction[i];
                            // Open means null or any SpecialValue other than the '+' marker.
                            // Example: dimensions A,B,C with A=1, B='+' and C=null give {C}; with
                            // B='*' they give {B,C}.
                            if (value == null || (value is SpecialValue &&
                                !ReferenceEquals(value, DimValueSet.SumMergeDimValue))) {
                                dims.Add(_restriction.Dimensions[i]);
                            }
                        }
                        _openDimensions = DimensionSet.ValueOf(dims);
                    }
                }
                return _openDimensions;
            }
        }
    }
}
