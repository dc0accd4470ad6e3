namespace com.miletra.expression.query
{
    /// <summary>
    /// 几个表达式共用的查询字段集合（Expression.GetSharedDynamicFields 建立）.
    /// </summary>
    public class QueryFieldsShare : QueryFields
    {
    }
}
