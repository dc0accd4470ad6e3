/*
 * An array value held under the Object type code. Its elements live in a PagedArrayList and are
 * converted to a fixed item type on every write. Min, max, sum and average are computed on demand
 * and cached until the next write. ObjectType reports Object_Array while dataType stays Object,
 * and comparisons between two arrays order first by item type code, then by their lists.
 */
using System;
using System.Collections.Generic;

namespace com.miletra.expression.data {
	/**
	 * 数组表达的数据
	 */
	public class ArrayData : ObjectData {

		private com.miletra.lists.PagedArrayList dataList = new com.miletra.lists.PagedArrayList();

		/// <summary>
		/// Type code that every stored element is converted to; the parameterless constructor
		/// leaves it at 0, the Void code.
		/// </summary>
		private int itemType;

		/// <summary>
		/// Cache slots indexed by stat kind (1 sum, 3 average, 4 max, 5 min); a null slot means
		/// that result is not yet computed.
		/// </summary>
		private AbstractData[] statResults = new AbstractData[8];

		public ArrayData() {
		}

		public ArrayData(int itemType) {
			this.itemType = itemType;
		}

		public override string AsString {
			get {
				if (isNull) {
					return null;
				}
				return dataList.toDataString();
			}
		}

		public override object AsObject {
			get {
				return dataList;
			}
		}

		public override int ObjectType {
			get { return DataTypes.Object_Array; }
		}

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
				return com.miletra.lists.SearchList.compare(dataList, another.AsObject);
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
                if (another is ArrayData)
                {
                    if (itemType != ((ArrayData)another).itemType)
                    {
                        // Arrays of different item types are ordered by code difference, e.g. Int
                        // (3) items against Float (1) items give 2, so the Int array sorts after.
                        return itemType - ((ArrayData)another).itemType;
                    }
                    return dataList.CompareTo(((ArrayData)another).dataList);
                }
                else
                {
                    return com.miletra.lists.SearchList.compare(dataList, another.AsObject);
                }
			}
		}

		public override int GetHashCode() {
			if (isNull) {
				return 0;
			} else {
				return dataList.GetHashCode();
			}
		}

		public int arraySize() {
			return dataList.Count;
		}

		public AbstractData arrayGet(int index) {
			return (AbstractData) dataList[index];
		}

		public void arraySet(int index, AbstractData newData) {
			// convertTo runs before the assignment, so when it throws DataTypeError the list is
			// unchanged and the cache is not cleared.
			dataList[index] = newData.convertTo(itemType);
			// Every write empties all cached results, since any of them may depend on the changed
			// element.
			clearCachedStatResults();
		}

		public void arrayAppend(AbstractData newData) {
			dataList.Add(newData.convertTo(itemType));
			clearCachedStatResults();
		}

		public void arrayClear() {
			dataList.Clear();
			clearCachedStatResults();
		}

		public void arraySort() {
			// Does not clear the cache; sorting reorders the elements without adding or removing
			// any.
			dataList.Sort();
		}

		private void clearCachedStatResults() {
			if (statResults != null) {
				for (int i = 0; i < statResults.Length; i++) {
					statResults[i] = null;
				}
			}
		}

		private void calculateStatResult(int statKind) {
			if (statResults == null) {
				statResults = new AbstractData[8];
			}
			// StatItem builds the accumulator for this kind and item type. Each element is fed to
			// it in list order, and its result is stored in the kind's slot.
			com.miletra.expression.executors.StatUnit unit = com.miletra.expression.executors.StatItem.createStatUnit(statKind, itemType);
            System.Collections.IEnumerator iter = dataList.GetEnumerator();
			while (iter.MoveNext()) {
				AbstractData childData = (AbstractData) iter.Current;
				unit.statistic(childData);
			}
			statResults[statKind] = unit.GetResult();
		}

		public AbstractData arrayMin() {
			// Recomputes only when the slot is empty, so repeated calls with no write in between
			// reuse the stored minimum.
			if (statResults == null || statResults[5] == null) {
				calculateStatResult(5);
			}
			return statResults[5];
		}

		public AbstractData arrayMax() {
			if (statResults == null || statResults[4] == null) {
				calculateStatResult(4);
			}
			return statResults[4];
		}

		public AbstractData arraySum() {
			if (statResults == null || statResults[1] == null) {
				calculateStatResult(1);
			}
			return statResults[1];
		}

		public AbstractData arrayAvg() {
			if (statResults == null || statResults[3] == null) {
				calculateStatResult(3);
			}
			return statResults[3];
		}
	}
}
