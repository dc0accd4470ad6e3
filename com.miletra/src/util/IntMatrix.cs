/*
 * Stores a resizable grid of ints as a list of row arrays, addressed as (x, y) with x the column
 * and y the row. The operations keep rowCount equal to the list length and colCount equal to each
 * row's length. Column changes rebuild every row array, while row operations add, remove or
 * reorder whole row arrays. New cells always start at zero. reset clears everything and then sets
 * the width before the height, so each new row is created at the final width.
 */
namespace com.miletra.util
{
    /// <summary>
    /// <p>功能：用Int类型的数组，实现类似C的二维数组。</p>
    /// <p>
    /// x为第一下标(列索引)，y为第二下标(行索引)，colCount为x的个数，rowCount为y的个数
    /// 于是获取一个实例val一个下标为[x,y]的元素，可调用val.get_Renamed(x,y)。
    /// </p>
    /// </summary>
    public sealed class IntMatrix
    {
        /// <summary>
        /// Holds one int[] per row, in row order; the entries are stored as object references and
        /// cast back on each read.
        /// </summary>
        private readonly System.Collections.ArrayList rowList = new System.Collections.ArrayList(0);
        private int colCount = 0;
        private int rowCount = 0;

        /// <summary>
        /// colCount为x元素列数
        /// </summary>
        public int ColCount
        {
            get
            {
                return colCount;
            }

            set
            {
                if (colCount == value)
                    return ;

                int i;
                // Only the leading min(old, new) elements survive: growing from 3 to 5 keeps all
                // three and adds two zeros, and shrinking from 5 to 2 keeps columns 0 and 1.
                int copyCount = (colCount <= value)?colCount:value;
                for (i = 0; i < rowCount; i++)
                {
                    int[] oldRow = (int[]) rowList[i];
                    int[] newRow = new int[value];
                    for (int j = 0; j < copyCount; j++)
                    {
                        // 逐个拷贝
                        newRow[j] = oldRow[j];
                    }
                    // 替换
                    rowList[i] = newRow;
                }
                // With no rows, as right after clear, the loop does nothing and only the count
                // changes; this is how reset sets the width before any row exists.
                colCount = value;
            }
        }
        /// <summary>
        /// rowCount为y元素行数
        /// </summary>
        public int RowCount
        {
            get
            {
                return rowCount;
            }

            set
            {
                if (rowCount == value)
                    return ;

                // 只需要增加或减少行对象数组即可，计数变了会自动初始化
                for (int i = rowCount - 1; i >= value; i--)
                {
                    // Removes rows from the last one downward, so each RemoveAt index is still
                    // valid: going from 5 rows to 3 removes index 4 and then index 3. At most one
                    // of the two loops runs.
                    rowList.RemoveAt(i);
                }
                for (int i = rowCount; i < value; i++)
                {
                    // Appended rows take the current colCount, so the width must already be set;
                    // they start as all zeros.
                    rowList.Add(new int[colCount]);
                }
                rowCount = value;
            }
        }

        /// <summary>
        /// Leaves a 0 by 0 matrix; set ColCount and RowCount, or call reset, before reading cells.
        /// </summary>
        public IntMatrix()
        {
        }

        /// <summary>
        /// IntMatrix构造函数
        /// </summary>
        /// <param name="colCount"> 列数</param>
        /// <param name="rowCount"> 行数</param>
        public IntMatrix(int colCount, int rowCount)
        {
            reset(colCount, rowCount);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void  clear()
        {
            rowList.Clear();
            colCount = 0;
            rowCount = 0;
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        /// <param name="newColCount">新的列数</param>
        /// <param name="newRowCount">新的行数</param>
        public void  reset(int newColCount, int newRowCount)
        {
            clear();
            ColCount = newColCount;
            RowCount = newRowCount;
        }

        /// <summary>
        /// 取得指定位置的元素
        /// </summary>
        /// <param name="x">列</param>
        /// <param name="y">行</param>
        /// <returns></returns>
        public int get_Renamed(int x, int y)
        {
            // The row is chosen by y and the element by x, so the argument order is column first
            // even though storage is by row.
            int[] row = (int[])rowList[y];
            return row[x];
        }

        /// <summary>
        /// 设置指定位置的元素值
        /// </summary>
        /// <param name="x">列</param>
        /// <param name="y">行</param>
        /// <param name="value">元素值</param>
        public void set_Renamed(int x, int y, int value)
        {
            int[] row = (int[])rowList[y];
            row[x] = value;
        }

        /// <summary>
        /// 插入列
        /// </summary>
        /// <param name="index">指定的位置</param>
        public void insertCol(int index)
        {
            int i;		// 循环计数器
            for (i = 0; i < rowCount; i++)
            {
                int j;		// 循环计数器

                // 取得原行数组和新行数组
                int[] oldRow = (int[]) rowList[i];
                // The new row is one element longer and its slot at index stays 0: row [a,b,c]
                // with index 1 becomes [a,0,b,c], and an index equal to colCount appends a column.
                int[] newRow = new int[colCount + 1];

                // 指定的前面的元素复制
                for (j = 0; j < index; j++)
                {
                    newRow[j] = oldRow[j];
                }

                // 指定的后面的元素复制
                for (j = index; j < colCount; j++)
                {
                    newRow[j + 1] = oldRow[j];
                }

                rowList[i] = newRow;
            }

            // 列计数器加一
            colCount++;
        }

        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="index">指定的位置</param>
        public void deleteCol(int index)
        {
            int i;		// 循环计数器

            for (i = 0; i < rowCount; i++)
            {
                int j;

                // 取得原行数组和目标行数组
                int[] oldRow = (int[]) rowList[i];
                // Row [a,b,c] with index 1 becomes [a,c]; the elements after index shift left by
                // one.
                int[] newRow = new int[colCount - 1];

                // 指定的前面的元素复制
                for (j = 0; j < index; j++)
                {
                    newRow[j] = oldRow[j];
                }

                // 指定的后面的元素复制
                for (j = index + 1; j < colCount; j++)
                {
                    newRow[j - 1] = oldRow[j];
                }

                rowList[i] = newRow;
            }

            // 计数器减1
            colCount--;
        }

        /// <summary>
        /// 交换两列的位置
        /// </summary>
        /// <param name="index1">第一列</param>
        /// <param name="index2">第二列</param>
        public void exchangeCol(int index1, int index2)
        {
            int[] row;		// 保存行数组
            int tmp;		// 保存当前列值
            int i;		// 循环计数器

            for (i = 0; i < rowCount; i++)
            {
                // 取得行数组
                row = (int[]) rowList[i];

                // 交换列位置
                tmp = row[index1];
                row[index1] = row[index2];
                row[index2] = tmp;
            }
        }

        /// <summary>
        /// 移动列
        /// </summary>
        /// <param name="index1">原来的列</param>
        /// <param name="index2">移动的目标列</param>
        public void moveCol(int index1, int index2)
        {
            if (index1 == index2)
            {
                return;
            }
            int[] row;		// 保存行数组
            int tmp;		// 保存当前列值
            int i;		// 循环计数器

            for (i = 0; i < rowCount; i++)
            {
                // 取得行数组
                row = (int[]) rowList[i];

                // 保存原来的值
                tmp = row[index1];

                // 移动中间列
                if (index1 > index2)
                {
                    // Moving left shifts the columns from index2 to index1-1 one step right:
                    // [a,b,c,d] with moveCol(3,1) gives [a,d,b,c].
                    for (int j = index1 - 1; j >= index2; j--)
                    {
                        row[j + 1] = row[j];
                    }
                }
                else if (index1 < index2)
                {
                    // Moving right shifts the columns from index1+1 to index2 one step left:
                    // [a,b,c,d] with moveCol(0,2) gives [b,c,a,d].
                    for (int j = index1 + 1; j <= index2; j++)
                    {
                        row[j - 1] = row[j];
                    }
                }

                // 放置目标值
                row[index2] = tmp;
            }
        }

        /// <summary>
        /// 插入行
        /// </summary>
        /// <param name="index">行号</param>
        public void insertRow(int index)
        {
            // index may equal rowCount to append a row; the new row is zeroed at the current
            // width.
            rowList.Insert(index, new int[colCount]);

            rowCount++;
        }

        /// <summary>
        ///  删除指定位置的行
        /// </summary>
        /// <param name="index"></param>
        public void deleteRow(int index)
        {
            rowList.RemoveAt(index);

            rowCount--;
        }

        /// <summary>
        /// 交换两行的位置
        /// </summary>
        /// <param name="index1">原来的行</param>
        /// <param name="index2">交换的行</param>
        public void exchangeRow(int index1, int index2)
        {
            // 交换
            int[] tmp = (int[]) rowList[index1];
            // Only the row references are swapped, so no element is copied and the counts are
            // unchanged.
            rowList[index1] = rowList[index2];
            rowList[index2] = tmp;
        }

        /// <summary>
        /// 移动两行
        /// </summary>
        /// <param name="index1">原来的行</param>
        /// <param name="index2">移动的目标行</param>
        public void moveRow(int index1, int index2)
        {
            // 保存
            int[] tmp = (int[]) rowList[index1];

            // 移动中间行
            if (index1 > index2)
            {
                // Uses the same shifting as moveCol, but on whole row references; with equal
                // indexes neither loop runs and the saved row is put back where it was.
                for (int i = index1 - 1; i >= index2; i--)
                {
                    rowList[i + 1] = rowList[i];
                }
            }
            else if (index1 < index2)
            {
                for (int i = index1 + 1; i <= index2; i++)
                {
                    rowList[i - 1] = rowList[i];
                }
            }

            // 放置
            rowList[index2] = tmp;
        }
    }
}
