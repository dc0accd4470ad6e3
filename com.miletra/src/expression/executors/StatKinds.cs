/*
 * Holds int codes for statistic kinds. They are declared out of numeric order, so check the
 * numbers, not the positions, before adding one.
 */
namespace com.miletra.expression.executors
{
    /// <summary>
    /// A struct of const ints only, so the codes are read through the type name and need no
    /// instance.
    /// </summary>
    public struct StatKinds
    {
        public const int STAT_KIND_AVG = 3;

        public const int STAT_KIND_AVG_IGNOREZERO = 9;

        public const int STAT_KIND_AVG_NULL = 11;

        public const int STAT_KIND_AVG_RATE = 16;


        //以前的均值算法求和除以算术个数，当null记不包括在算术个数中导致均值不准，当前增加的均值计算
        //求和除以_count_NULL函数求得的个数

        public const int  STAT_KIND_COUNT = 2;
        /// <summary>
        /// The ignore-zero pair are 9 for average and 10 for count, and the null-aware pair are 11
        /// and 12.
        /// </summary>
        public const int  STAT_KIND_COUNT_IGNOREZERO = 10;
        public const int STAT_KIND_COUNT_NULL = 12; //以前的不包含null的计数，现在增加添加包含null的计数

        public const int  STAT_KIND_FIRST = 6;
        public const int  STAT_KIND_LAST = 7;
        public const int  STAT_KIND_MAX = 4;
        public const int  STAT_KIND_MIN = 5;
        /// <summary>
        /// STAT_KIND_NONE is 0, the default of an unset int field.
        /// </summary>
        public const int  STAT_KIND_NONE = 0;
        public const int  STAT_KIND_SUM = 1;

        public const int STAT_KIND_LIST = 8; // list组织一个存放指标集合

        /**
         * 标杆统计：大标杆
         */
        public const int STAT_KIND_UPPERBENCHMARK = 17;  

        /**
         * 标杆统计：小标杆
         */
        public const int STAT_KIND_LOWERBENCHMARK = 18; 
        /**
        * 标杆统计：大标杆比例
        */
        public const int STAT_KIND_UPPERBENCHMARK_RATE = 19;

        /**
         * 标杆统计：小标杆比例
         */
        public const int STAT_KIND_LOWERBENCHMARK_RATE = 20;
    }
}
