using System;

namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Column description made generic over a database-specific type enum, so Oracle and MySQL
    /// variants can share one contract. The type argument must be a value type such as an enum.
    /// </summary>
    public interface IFieldDescribe<TDataType> : ICloneable where TDataType : struct
    {
        /// <summary>
        /// 字段属性类拥有者
        /// </summary>
        string Owner
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类表名
        /// </summary>
        string TableName
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类数据库中名称
        /// </summary>
        string ColumnDbName
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类数据类型
        /// </summary>
        TDataType DbDataType
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类别名
        /// </summary>
        string ColumnName
        {
            // An alias, kept separate from ColumnDbName, which is the real database name.
            get;
            set;
        }

        /// <summary>
        /// 字段属性类长度
        /// </summary>
        int ColumnSize
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类精度
        /// </summary>
        int NumericPrecision
        {
            // Precision and scale only matter for numeric types. For example, precision 10 and
            // scale 2 hold values up to 99999999.99.
            get;
            set;
        }
        
        /// <summary>
        /// 字段属性类小数位数
        /// </summary>
        int NumericScale
        {
            get;
            set;
        }
        
        /// <summary>
        /// 字段属性类是否唯一
        /// </summary>
        bool IsUnique
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类是否主键
        /// </summary>
        bool IsKey
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类是否非空
        /// </summary>
        bool AllowDBNull
        {
            // Despite the summary, true here means the column accepts null.
            get;
            set;
        }

        /// <summary>
        /// 字段属性类是否自增
        /// </summary>
        bool IsAutoIncrement
        {
            get;
            set;
        }

        /// <summary>
        /// 字段属性类默认值
        /// </summary>
        string Defaultvalue
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the column name in its qualified form for use in generated statements.
        /// </summary>
        string GetFullField();

        /// <summary>
        /// Redeclares ICloneable.Clone, so implementers satisfy both with one method.
        /// </summary>
        object Clone();
    }
}
