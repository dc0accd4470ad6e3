/*
 * Wraps an arbitrary .NET object and is null exactly when the wrapped reference is null. Text
 * conversion uses the object's ToString, and Object conversion returns the same instance. Ordering
 * puts nulls first and then defers to SearchList.compare; hashing uses the object's own
 * GetHashCode. Subclasses refine ObjectType.
 */
using System;

namespace com.miletra.expression.data {

	/**
	 * Object对象
	 */
	public class ObjectData : AbstractData {

		/**
		 * NULL对象
		 */
		public static readonly ObjectData NULL = new ObjectData();

		/**
		 * 缓存的对象值
		 */
		private object _Value;

		public ObjectData() : base(DataTypes.Object, true) {
			_Value = null;
		}

		/// <summary>
		/// Nullness comes from the value, so ObjectData(null) behaves like NULL.
		/// </summary>
		public ObjectData(object value) : base(DataTypes.Object, value == null) {
			_Value = value;
		}

		public override string AsString {
			get {
				if (isNull) {
					return null;
				} else {
					return _Value.ToString();
				}
			}
		}

		public override object AsObject {
			get {
				return _Value;
			}
		}

		/**
		 * 获取对象的类型
		 */
		public virtual int ObjectType {
			// Object_Unknown (32) here; ArrayData overrides it with Object_Array.
			get {return DataTypes.Object_Unknown;}
		}

		/**
		 * 将内容转换指定类型
		 */
		public override AbstractData convertTo(int dataType) {
			switch (dataType) {
				case DataTypes.String:
					return new StringData(AsString);
				case DataTypes.Object:
					return this;
				default:
					throw new DataTypeError("数据类型转换无效");
			}
		}

		public override int compareTo(AbstractData another) {
			if (isNull && another.isNull) {
				return 0;
			} else if (isNull) {
				return -1;
			} else if (another.isNull) {
				return 1;
			} else {
				return com.miletra.lists.SearchList.compare(_Value, another.AsObject);
			}
		}

		public override int compareSameType(AbstractData another) {
			if (isNull && another.isNull) {
				return 0;
			} else if (isNull) {
				return -1;
			} else if (another.isNull) {
				return 1;
			} else {
				// The other side is read through AsObject, so for two ObjectData instances the raw
				// wrapped objects are compared.
				return com.miletra.lists.SearchList.compare(_Value, another.AsObject);
			}
		}

		public override int GetHashCode() {
			if (isNull) {
				return 0;
			} else {
				return _Value.GetHashCode();
			}
		}
	}
}
