/*
 * A struct pairing key and value query fields with a node UID; a default instance holds nulls and
 * UID 0.
 */
using com.miletra.expression.query;

namespace com.miletra.expression.nodes
{
    public struct LookupItem
    {
        public QueryField KeyField;
        public QueryField ValueField;
        public int ValueNodeUID; //无需生成表达式文本，直接使用变量UID，提高执行效率
    }
}
