using System;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 数据库对象类型
    /// </summary>
    public enum DataBaseObjectType
    {
        /// <summary>
        /// 表
        /// </summary>
        Table = 0,
        /// <summary>
        /// 视图
        /// </summary>
        View = 1,
        /// <summary>
        /// 函数
        /// </summary>
        Function = 2,
        /// <summary>
        /// 存储过程
        /// </summary>
        Procedure = 3,
        /// <summary>
        /// 触发器
        /// </summary>
        Trigger = 4,
        /// <summary>
        /// 索引
        /// </summary>
        Index = 5,
        /// <summary>
        /// 包
        /// </summary>
        Packages = 8,
        /// <summary>
        /// 包体
        /// </summary>
        PackagesBody = 9,
        /// <summary>
        /// 类
        /// </summary>
        Type = 16,
        /// <summary>
        /// 类体
        /// </summary>
        TypeBody = 17,
        /// <summary>
        /// Java代码
        /// </summary>
        JavaSource = 18,
        /// <summary>
        /// 编译后的Java对象
        /// </summary>
        JavaClass = 19,
        /// <summary>
        /// 序列
        /// </summary>
        Sequence = 32,
        /// <summary>
        /// 同义词
        /// </summary>
        Synonyms = 33,
        /// <summary>
        /// 数据库链接
        /// </summary>
        DatabaseLinks = 34,
        /// <summary>
        /// 任务
        /// </summary>
        Jobs = 35,
        /// <summary>
        /// 聚簇
        /// </summary>
        Cluster = 36
    }
}
