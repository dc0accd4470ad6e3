namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 修改表的模式-需要谨慎操作
    /// </summary>
    public enum ReconstructMode
    {
        /// <summary>
        /// 0、无变化
        /// </summary>
        NoChange = 0,

        /// <summary>
        /// 1、删除表
        /// </summary>
        DeleteTable = 1,

        /// <summary>
        /// 2、重命名
        /// </summary>
        RenameTable = 2,

        /// <summary>
        /// 3、新建
        /// </summary>
        NewTable = 3,

        /// <summary>
        /// 7、数据变化
        /// </summary>
        ModifyData = 7,

        /// <summary>
        /// 10、删除列
        /// </summary>
        DeleteField = 10,

        /// <summary>
        /// 11、改名
        /// </summary>
        RenameField = 11,

        /// <summary>
        /// 12、新建
        /// </summary>
        NewField = 12,

        /// <summary>
        /// 17、删除索引
        /// </summary>
        DeleteIndex = 17,

        /// <summary>
        /// 18、删除主键
        /// </summary>
        DeletePrimaryKey = 18,

        /// <summary>
        /// 19、删除唯一约定
        /// </summary>
        DeleteUnique = 19,

        /// <summary>
        /// 20、删除序列
        /// </summary>
        DeleteSequences = 20,

        /// <summary>
        /// 25、默认值变化
        /// </summary>
        DefaultValueChanged = 25,

        /// <summary>
        /// 26、非空变可空
        /// </summary>
        NullToNot = 26,

        /// <summary>
        /// 27、字符串缩短
        /// </summary>
        ShortenVarchar = 27,

        /// <summary>
        /// 28、数值变化但不变长
        /// </summary>
        NumricChangeNotLengthen = 28,

        /// <summary>
        /// 37、数值转字符
        /// </summary>
        NumricToVarchar = 37,

        /// <summary>
        /// 38、日期型转字符
        /// </summary>
        DateToVarchar = 38,

        /// <summary>
        /// 39、浮点型转字符
        /// </summary>
        FloatToVarchar = 39,

        /// <summary>
        /// 40、Guid型转字符
        /// </summary>
        GuidToVarchar = 40,

        /// <summary>
        /// 41、字符转Guid
        /// </summary>
        VarcharToGuid = 41,

        /// <summary>
        /// 42、数值转浮点型
        /// </summary>
        NumricToFloat = 42,

        /// <summary>
        /// 43、浮点型转数值
        /// </summary>
        FloatToNumric = 43,

        /// <summary>
        /// 44、数值加长
        /// </summary>
        LengthenNumric = 44,

        /// <summary>
        /// 45、字符串加长
        /// </summary>
        LengthenVarchar = 45,

        /// <summary>
        /// 46、 非空变可以
        /// </summary>
        NotNullToYes = 46,

        /// <summary>
        /// 47、 注释变了
        /// </summary>
        CommentChange = 47,

        /// <summary>
        /// 65、表新建了索引
        /// </summary>
        NewIndex = 65,

        /// <summary>
        /// 66、表新建了主键
        /// </summary>
        NewPrimaryKey = 66,

        /// <summary>
        /// 67、表新建了唯一约定
        /// </summary>
        NewUnique = 67,

        /// <summary>
        /// 68、新建视图
        /// </summary>
        NewView = 68,

        /// <summary>
        /// 69、新建序列
        /// </summary>
        NewSequences = 69,

        /// <summary>
        /// 99、属性变化且不可跨类型转换
        /// </summary>
        NotExpectTypeChange = 99
    }
}
