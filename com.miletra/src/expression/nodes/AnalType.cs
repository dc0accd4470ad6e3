/*
 * Analysis kinds. MultStat is defined as Stat + List, which gives 3.
 */
using System.Collections.Generic;

namespace com.miletra.expression.nodes
{
    public enum AnalType
    {
        Unknow = 0,
        Stat = 1,
        List = 2,
        MultStat = Stat + List, //合并统计计算
    }
}
