/*
 * Describes a database column through a generic contract, an abstract base that supplies plain
 * auto-properties for every column attribute, and FieldItem, the concrete form over DataType.
 * FieldItem is filled either by one of its two positional constructors or by an object
 * initializer, which Clone also uses to copy every property into a new instance. GetFullField
 * turns the owner, table and column database name into a qualified name. EqualsFeild compares two
 * FieldItem instances attribute by attribute without looking at owner or table.
 */
using System;

namespace CaltaFen.Library.DAO
{
    #region 列构架

    /// <summary>
    /// 列接口
    /// </summary>
    /// <typeparam name="TDataType">列数据类型</typeparam>
    public interface IFieldDescribe<TDataType>
    {
        /// <summary>
        /// 物理列数据类型
        /// </summary>
        TDataType DbDataType { get; set; }

        /// <summary>
        /// 拥有者
        /// </summary>
        string Owner { get; set; }

        /// <summary>
        /// 物理表名
        /// </summary>
        string TableName { get; set; }

        /// <summary>
        /// 列数据库名称
        /// </summary>
        string ColumnDbName { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        string ColumnName { get; set; }

        /// <summary>
        /// 数据长度
        /// </summary>
        int ColumnSize { get; set; }

        /// <summary>
        /// 数值长度
        /// </summary>
        int NumericPrecision { get; set; }

        /// <summary>
        /// 数值精度
        /// </summary>
        int NumericScale { get; set; }

        /// <summary>
        /// 是否唯一
        /// </summary>
        bool IsUnique { get; set; }

        /// <summary>
        /// 是否主键
        /// </summary>
        bool IsKey { get; set; }

        /// <summary>
        /// 是否允许为null
        /// </summary>
        bool AllowDBNull { get; set; }

        /// <summary>
        /// 是否是自动增长列
        /// </summary>
        bool IsAutoIncrement { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        string Defaultvalue { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        string Comments { get; set; }

        /// <summary>
        /// 获取带拥有者、表名，列名的列描述
        /// </summary>
        /// <returns>带拥有者、表名，列名的列描述</returns>
        string GetFullField();
    }

    /// <summary>列描述基类</summary>
    /// <typeparam name="TDataType">类型</typeparam>
    public abstract class FieldDescribe<TDataType> : IFieldDescribe<TDataType>, ICloneable where TDataType : struct
    {
        /// <summary>
        /// 物理列数据类型
        /// </summary>
        public abstract TDataType DbDataType { get; set; }

        /// <summary>
        /// 列拥有者
        /// </summary>
        public string Owner { get; set; }

        /// <summary>
        /// 物理表名称
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// 列的数据库名称
        /// </summary>
        public string ColumnDbName { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// 列数据长度
        /// </summary>
        public int ColumnSize { get; set; }

        /// <summary>
        /// 列数值长度，如Number(8,2)中的8
        /// </summary>
        public int NumericPrecision { get; set; }

        /// <summary>
        /// 列数值精度，如Number(8,2)中的2
        /// </summary>
        public int NumericScale { get; set; }

        /// <summary>
        /// 是否唯一列
        /// </summary>
        public bool IsUnique { get; set; }

        /// <summary>
        /// 列是否主键
        /// </summary>
        public bool IsKey { get; set; }

        /// <summary>
        /// 列是否允许为null
        /// </summary>
        public virtual bool AllowDBNull { get; set; }

        /// <summary>
        /// 列是否为自动增长列
        /// </summary>
        public bool IsAutoIncrement { get; set; }

        /// <summary>
        /// 列默认值
        /// </summary>
        public string Defaultvalue { get; set; }

        /// <summary>
        /// 列描述
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// 获取带拥有者、表名，列名的列描述
        /// </summary>
        /// <returns>带拥有者、表名，列名的列描述</returns> 
        public abstract string GetFullField();

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>列克隆体</returns>
        public abstract object Clone();

        /// <summary>
        /// 是否与列相等
        /// </summary>
        /// <param name="obj">物理列</param>
        /// <returns>是否与列相等</returns>
        public abstract bool EqualsFeild(object obj);
    }

    /// <summary>
    /// 默认列的构架的泛型实现
    /// </summary>
    public class FieldItem : FieldDescribe<DataType>
    {
        /// <summary>
        /// Used by Clone and object initializers.
        /// </summary>
        public FieldItem()
        {
        }
        /// <summary>
        /// Arguments come in a fixed positional order that differs from the assignment order below:
        /// dbDataType is fourth, and tableName and owner follow numericScale, so callers must match
        /// positions carefully.
        /// </summary>
        public FieldItem(string colunmDbName, string columnName, int columnSize, DataType dbDataType, string defaultValue, bool isKey, int numericPrecision, int numericScale,
            string tableName, string owner, bool allowDbNull)
        {
            // Only the attributes passed in are filled; IsUnique and IsAutoIncrement stay false
            // and Comments stays null, so those must be set afterwards when they matter.
            ColumnDbName = colunmDbName;
            ColumnName = columnName;
            ColumnSize = columnSize;
            NumericPrecision = numericPrecision;
            NumericScale = numericScale;
            DbDataType = dbDataType;
            Defaultvalue = defaultValue;
            IsKey = isKey;
            TableName = tableName;
            Owner = owner;
            // AllowDBNull is virtual in the base, so a subclass that overrides it has its setter
            // run here during construction.
            AllowDBNull = allowDbNull;
        }
        public FieldItem(string colunmDbName, string columnName, int columnSize, DataType dbDataType, string defaultValue, bool isKey, int numericPrecision, int numericScale,
            string tableName, string owner, bool allowDbNull,string comments)
        {
            // Same assignments as the eleven-argument constructor plus Comments; IsUnique and
            // IsAutoIncrement are still left false.
            ColumnDbName = colunmDbName;
            ColumnName = columnName;
            ColumnSize = columnSize;
            NumericPrecision = numericPrecision;
            NumericScale = numericScale;
            DbDataType = dbDataType;
            Defaultvalue = defaultValue;
            IsKey = isKey;
            TableName = tableName;
            Owner = owner;
            AllowDBNull = allowDbNull;
            Comments = comments;
        }

        /// <summary>
        /// 字段数据类型
        /// </summary>
        private DataType _dbDataType;

        /// <summary>
        /// 物理列数据库对象类型
        /// </summary>
        public override DataType DbDataType
        {
            // DbDataType is the only abstract property of the base, so its storage lives here in a
            // private field instead of an auto-property.
            get { return _dbDataType; }
            set { _dbDataType = value; }
        }

        /// <summary>
        /// 获取带拥有者、表名，列名的列描述
        /// </summary>
        /// <returns>带拥有者、表名，列名的列描述</returns>
        public override string GetFullField()
        {
            // Both Owner and TableName must be non-empty to get the qualified form: with Owner
            // "HR", TableName "EMP" and ColumnDbName "ID" the result is "HR.EMP.ID", while an
            // empty Owner or TableName gives just "ID".
            string fullFieldDescribe = "";
            if (!string.IsNullOrEmpty(Owner) && !string.IsNullOrEmpty(TableName))
            {
                // The name part uses ColumnDbName, not ColumnName, and nothing is quoted or
                // case-adjusted.
                fullFieldDescribe = Owner + "." + TableName + "." + ColumnDbName;
            }
            else
            {
                fullFieldDescribe = ColumnDbName;
            }
            return fullFieldDescribe;
        }

        /// <summary>
        /// 克隆字段
        /// </summary>
        /// <returns>克隆体</returns>
        public override object Clone()
        {
            // Copies all fourteen properties one by one; they are strings, ints, bools or the
            // DataType struct, so the copy shares no mutable state with the original, and a
            // derived instance comes back as a plain FieldItem.
            return new FieldItem()
            {
                Owner = this.Owner,
                TableName = this.TableName,
                AllowDBNull = this.AllowDBNull,
                ColumnDbName = this.ColumnDbName,
                ColumnName = this.ColumnName,
                ColumnSize = this.ColumnSize,
                DbDataType = this.DbDataType,
                Defaultvalue = this.Defaultvalue,
                IsAutoIncrement = this.IsAutoIncrement,
                IsKey = this.IsKey,
                IsUnique = this.IsUnique,
                NumericPrecision = this.NumericPrecision,
                NumericScale = this.NumericScale,
                Comments = Comments
            };
        }

        /// <summary>
        /// 是否与列相等
        /// </summary>
        /// <param name="obj">字段</param>
        /// <returns>是否与列相等</returns>
        public override bool EqualsFeild(object obj)
        {
            // A null argument, or any object that is not a FieldItem, yields false rather than an
            // exception.
            if (obj == null)
            {
                return false;
            }
            FieldItem other = obj as FieldItem;
            // ColumnDbName is compared case-insensitively through ToUpper, while ColumnName and
            // Comments must match exactly. Defaultvalue treats null and empty as the same, so ""
            // equals null, but "0" and "0 " differ. Owner and TableName take no part, so the same
            // column described for two different tables can compare equal.
            if (other != null && this.AllowDBNull == other.AllowDBNull && this.ColumnDbName.ToUpper() == other.ColumnDbName.ToUpper()
                && this.ColumnName == other.ColumnName && this.ColumnSize == other.ColumnSize
                && this.DbDataType == other.DbDataType && (string.IsNullOrEmpty(this.Defaultvalue) ? null : this.Defaultvalue) == (string.IsNullOrEmpty(other.Defaultvalue) ? null : other.Defaultvalue)
                && this.IsAutoIncrement == other.IsAutoIncrement && this.IsKey == other.IsKey && this.IsUnique == other.IsUnique
                && this.NumericPrecision == other.NumericPrecision && this.NumericScale == other.NumericScale && this.Comments == other.Comments)
            {
                return true;
            }
            return false;
        }
    }
    #endregion
}
