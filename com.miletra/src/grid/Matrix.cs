/*
 * Stores objects in a two-dimensional grid as a list of x columns, each an IList of y entries,
 * with xCount and yCount holding the logical size. A column may be null or shorter than yCount.
 * getElement treats missing slots as null, and setElement and the exchange and copy methods pad a
 * column up to yCount before writing to it. setSize and the insert and delete methods change the
 * structure and keep the counts in step.
 */
using System;
using System.Collections;
using ArrayList = System.Collections.ArrayList;

namespace com.miletra.grid
{
    [Serializable]
    public class Matrix
    {

        /// <summary>
        /// Outer list indexed by x. Each entry is a column list, or null after xInsert or after
        /// xCopy of a null column.
        /// </summary>
        private readonly IList list;
        private int xCount;
        private int yCount;

        public Matrix()
        {
            this.list = new ArrayList();
        }

        public int XCount
        {
            get
            {
                return xCount;
            }
        }

        public int YCount
        {
            get
            {
                return yCount;
            }
        }

        /// <summary>
        /// Negative sizes are ignored. Growing x appends empty columns that are not padded:
        /// setSize(2,3) followed by setSize(4,3) adds two zero-length columns, and their slots
        /// still read as null. Shrinking x removes columns from the end. Every non-null column is
        /// then padded with nulls or trimmed to match the new y.
        /// </summary>
        public void setSize(int xSize, int ySize)
        {
            if (xSize < 0 || ySize < 0)
            {
                return;
            }
            int count = 0;
            if (xCount != xSize)
            {
                for (int i = xCount; i < xSize; i++)
                {
                    list.Add(new ArrayList());
                }

                count = list.Count;
                for (int i = count; i > xSize; i--)
                {
                    list.RemoveAt(i - 1);
                }
                xCount = xSize;
            }

            if (yCount < ySize)
            {
                for (int i = 0; i < xCount; i++)
                {
                    IList temp = (IList)list[i];
                    if (temp != null)
                    {
                        for (int j = yCount; j < ySize; j++)
                        {
                            temp.Add(null);
                        }
                    }
                }
                yCount = ySize;
            }
            if (yCount > ySize)
            {

                for (int i = 0; i < xCount; i++)
                {
                    IList temp = (IList)list[i];
                    if (temp != null)
                    {

                        count = temp.Count;

                        for (int j = count; j > ySize; j--)
                        {
                            temp.RemoveAt(j - 1);
                        }
                    }
                }

                yCount = ySize;
            }
        }

        /// <summary>
        /// Resizes, then writes null to every position, which also pads each non-null column out to
        /// yCount.
        /// </summary>
        public void resetSize(int xSize, int ySize)
        {
            this.setSize(xSize, ySize);
            for (int i = 0; i < XCount; i++)
            {
                for (int j = 0; j < YCount; j++)
                {
                    setElement(i, j, null);
                }
            }

        }

        /// <summary>
        /// Coordinates out of range, a null column and a column shorter than y all return null,
        /// just like a slot that holds null.
        /// </summary>
        public object getElement(int x, int y)
        {
            if (x >= 0 && y >= 0 && x < xCount && y < yCount)
            {
                IList temp = (IList)list[x];
                if (temp != null && y < temp.Count)
                {
                    return temp[y];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// A write out of range is ignored. A null column is created only when storing a non-null
        /// object, and the column is padded with nulls to yCount before the assignment.
        /// </summary>
        public void setElement(int x, int y, Object obj)
        {
            if (x >= 0 && y >= 0 && x < xCount && y < yCount)
            {
                IList temp = (IList)list[x];
                if (temp == null)
                {
                    if (obj != null)
                    {
                        temp = new ArrayList();
                        list[x] = temp;
                    }
                }
                if (temp != null)
                {
                    for (int i = temp.Count; i < yCount; i++)
                    {
                        temp.Add(null);
                    }
                    temp[y] = obj;
                }
            }
        }

        /// <summary>
        /// Searches all columns with IList.IndexOf, so matching uses Equals.
        /// </summary>
        public bool hasElement(Object o)
        {
            for (int i = 0; i < list.Count; i++)
            {
                IList temp = (IList)list[i];
                if (temp != null && temp.IndexOf(o) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Relies on ArrayList.RemoveAt to reject an invalid x. On success, xCount drops by one.
        /// </summary>
        public void xDelete(int x)
        {
            list.RemoveAt(x);
            xCount--;
        }

        /// <summary>
        /// Deletes count columns by removing at x again and again, so columns x to x + count - 1
        /// are removed.
        /// </summary>
        public void xDelete(int x, int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.xDelete(x);
            }
        }

        /// <summary>
        /// Removes entry y from each column long enough to hold it, and lowers yCount by one.
        /// </summary>
        public void yDelete(int y)
        {
            for (int i = 0; i < list.Count; i++)
            {
                IList temp = (IList)list[i];
                if (temp != null)
                {
                    if (y < temp.Count)
                    {
                        temp.RemoveAt(y);
                    }
                }
            }
            yCount--;
        }
        public void yDelete(int y, int count)
        {
            for (int i = 0; i < count; i++)
            {
                this.yDelete(y);
            }
        }

        /// <summary>
        /// Inserts count null columns at x. They stay null until setElement stores a non-null value
        /// in them.
        /// </summary>
        public void xInsert(int x, int count)
        {
            ((ArrayList)list).InsertRange(x, new object[count]);
            xCount = xCount + count;
        }
        /// <summary>
        /// y may equal yCount, which appends. Columns shorter than y are left as they are, and
        /// yCount still grows by count.
        /// </summary>
        public void yInsert(int y, int count)
        {
            if (y < 0 || y > yCount)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                IList temp = (IList)list[i];
                if (temp != null)
                {
                    if (y <= temp.Count)
                    {
                        ((ArrayList)temp).InsertRange(y, new object[count]);
                    }
                }
            }
            yCount = yCount + count;
        }


        /// <summary>
        /// Swaps whole column references, null columns included.
        /// </summary>
        public void xExchange(int x1, int x2)
        {
            if (x1 < 0 || x2 < 0 || x1 >= xCount || x2 >= xCount)
            {
                return;
            }
            Object tempX1 = list[x1];
            list[x1] = list[x2];
            list[x2] = tempX1;

        }

        /// <summary>
        /// A column that reaches either row is padded to yCount before the swap. A column too short
        /// for both rows holds only nulls there and is skipped.
        /// </summary>
        public void yExchange(int y1, int y2)
        {
            if (y1 < 0 || y2 < 0 || y1 >= yCount || y2 >= yCount || y1 == y2)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                IList temp = (IList)list[i];
                if (temp != null)
                {
                    if (y1 < temp.Count || y2 < temp.Count)
                    {
                        for (int j = temp.Count; j < yCount; j++)
                        {
                            temp.Add(null);
                        }
                        Object tempY1 = temp[y1];
                        temp[y1] = temp[y2];
                        temp[y2] = tempY1;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the column at fromIndex into a new list, so later changes to one column's length
        /// do not affect the other; the element objects themselves are shared.
        /// </summary>
        public void xCopy(int fromIndex, int toIndex)
        {
            IList xValue = (IList)list[fromIndex];
            if (xValue == null)
            {
                list[toIndex] = null;
                return;
            }
            IList newList = new ArrayList();
            IEnumerator enuXValue = xValue.GetEnumerator();
            while (enuXValue.MoveNext())
            {
                newList.Add(enuXValue.Current);
            }
            list[toIndex] = newList;
        }

        /// <summary>
        /// In every column that reaches either index, the column is padded to yCount and the entry
        /// at fromIndex is copied over the one at toIndex.
        /// </summary>
        public void yCopy(int fromIndex, int toIndex)
        {
            for (int i = 0; i < list.Count; i++)
            {
                IList temp = (IList)list[i];
                if (temp != null)
                {
                    if (fromIndex < temp.Count || toIndex < temp.Count)
                    {
                        for (int j = temp.Count; j < yCount; j++)
                        {
                            temp.Add(null);
                        }
                        temp[toIndex] = temp[fromIndex];
                    }
                }
            }

        }
    }
}
