/*
 * Describes a queryable field: table and field names, data type, table dimensions, period modifier
 * and dimension restriction, plus two flags.
 */
using com.miletra.expression.common;
using com.miletra.period;

namespace com.miletra.expression.query
{
    public interface IQueryField
    {
        string TableName { get; }

        string FieldName { get; }

        int DataType { get; }
        bool IsLj { get; }

        bool HasSumMerge();

        DimensionSet TableDimensions { get; }

        PeriodModifier PeriodModifier { get; }

        DimValueSet DimensionRestriction { get; }
    }
}
