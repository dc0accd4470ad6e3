/*
 * Declares one member that hands back a prepared List<string> of values for a list node.
 */
using System.Collections.Generic;

namespace com.miletra.expression.nodes
{
    /**
     * 需要传值的LIST的节点，把List所有要传的值封装成SortedList，用时直接返回，
     * 主要用于进入解析器前，已经知道数据结果，不需要再进行分析的list节点。 
     * 如DataDefineEditor中的第一个edit-指标公式
     */
    public interface IExternalListProvider
    {
        List<string> GetSortedList();
    }
}
