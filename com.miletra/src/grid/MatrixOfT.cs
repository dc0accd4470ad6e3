/*
 * Stores a two-dimensional grid as a list of x entries, each an inner list of y cells, with xCount
 * and yCount recording the logical size. An inner list may be null after xInsert or after xCopy of
 * a null entry. Its cells then read as default(T), and setElement allocates it only when storing a
 * non-default value. Inner lists may also be shorter than yCount: readers treat missing cells as
 * default, and writers pad with defaults up to yCount before storing. x operations work on the
 * outer list; y operations visit every non-null inner list.
 */
using System.Collections.Generic;


namespace com.miletra.grid {
	/// <summary>
	/// 二维矩阵
	/// </summary>
    [System.Serializable]
    public class Matrix<T>
    {

		private readonly List<List<T>> list;

        private int xCount;

        private int yCount;



        public Matrix()
        {
            this.list = new List<List<T>>();
        }




        public int XCount
        {
            get {
                return xCount;
            }
        }



        public int YCount
        {
            get {
                return yCount;
            }
        }



        /**
         * 设置矩阵的维度
         * @since 3.0
         */
        public void setSize(int xSize, int ySize)
        {
            // Negative sizes leave the matrix unchanged.
            if (xSize < 0 || ySize < 0)
            {
                return;
            }

            int count = 0;

            if (xCount != xSize)
            {
                // Growing x appends empty lists, which are padded only if yCount also grows. For
                // example, setSize(2,3) then setSize(4,3) leaves lists 2 and 3 empty, and
                // getElement(3,1) still returns default through its length check.
                for (int i = xCount; i < xSize; i++)
                {
                    list.Add(new List<T>());
                }
                count = list.Count;
                // Shrinking removes lists from the end: with 5 lists and xSize 3, indexes 4 then 3
                // are removed.
                for (int i = count ; i > xSize; i--)
                {
                    list.RemoveAt(i-1);
                }
                xCount = xSize;
            }

            // Each non-null list gains ySize - yCount defaults, whatever its current length.
            if (yCount < ySize)
            {
                for (int i = 0; i < xCount; i++)
                {
                    List<T> l = list[i];
                    if (l != null)
                    {
                        for (int j = yCount; j < ySize; j++)
                        {
                            l.Add(default(T));
                        }
                    }
                }
                yCount = ySize;
            }

            if (yCount > ySize)
            {
                for (int i = 0; i < xCount; i++)
                {
                    List<T> l = list[i];
                    if (l != null)
                    {
                        count = l.Count;
                        // Trims each non-null list from its end down to ySize.
                        for (int j = count; j > ySize; j--)
                        {
                            l.RemoveAt(j - 1);
                        }
                    }
                }
                yCount = ySize;
            }
        }



        /**
         *  重设矩阵的维度，并且重新构造各个单元格
         * @since 3.0
         */ 
        public void resetSize(int xSize, int ySize) {
            // Every cell is then set to default(T). A null inner list stays null, because
            // setElement does not allocate for default values.
            setSize(xSize, ySize);
            for (int i = 0; i < this.XCount; i++)
            {
                for (int j = 0; j < this.YCount; j++)
                {
                    setElement(i, j, default(T));
                }
            }
        }



        /**
         * 读取矩阵单元格的值
         * @since 3.0
         */
        public T getElement(int x, int y) {
            // Out-of-range coordinates, a null inner list, or a list shorter than y all give
            // default(T) instead of throwing.
            if (x >= 0 && y >= 0 && x < xCount && y < yCount) {
                List<T> l = list[x];
                if (l != null && y < l.Count) {
                    return l[y];
                }
                return default(T);
            }
            return default(T);
        }



        /**
         * 设置矩阵单元格的值
         * @since 3.0
         */
        public void setElement(int x, int y, T obj) {
            // Writes outside xCount by yCount are dropped silently.
            if (x >= 0 && y >= 0 && x < xCount && y < yCount) {
                List<T> l = list[x];
                if(l == null) {
                    // Writing a default value into a null entry keeps it null, since no list is
                    // allocated for it.
                    if (!EqualityComparer<T>.Default.Equals(obj, default(T))) {
                        l = new List<T>();
                        list[x] = l;
                    } 
                }
                if(l != null) {
                    // Pads the list to yCount so index y exists. A fresh list with yCount 3 gets
                    // three defaults before l[y] is set.
                    for (int i = l.Count; i < yCount; i++) {
                        l.Add(default(T));
                    }
                    l[y] = obj;
                }
            }
        }



        /// <summary>
        /// Scans every non-null inner list with IndexOf, so it uses T's default equality.
        /// </summary>
        public bool hasElement(T o)
        {
            for (int i = 0; i < list.Count; i++)
            {
                List<T> l = list[i];
                if (l != null && l.IndexOf(o) >= 0)
                {
                    return true;
                }
            }
            return false;
        }



        /**
         * 删除矩阵的一列
         * @since 3.0
         */
        public void xDelete(int x) {
            // There is no bounds check: an out-of-range x throws from RemoveAt before xCount
            // changes.
            list.RemoveAt(x);
            xCount--;
        }



        /**
         * 删除矩阵的多列
         * @since 3.0
         */ 
        public void xDelete(int x, int count) {
            // Removing at the same x repeatedly deletes count consecutive entries, since each
            // removal shifts the later ones down.
            for (int i = 0; i < count; i++)
            {
                xDelete(x);
            }
        }



        /**
         * 删除矩阵的一行
         * @since 3.0
         */ 
        public void yDelete(int y) {
            // Only lists long enough to hold y lose an element, while yCount drops by one in any
            // case.
            for (int i = 0; i < list.Count; i++)
            {
                List<T> l = list[i];
                if (l != null && y < l.Count)
                {
                    l.RemoveAt(y);
                }
            }
            yCount--;
        }



        /**
         * 删除矩阵的多行
         * @since 3.0
         */ 
        public void yDelete(int y, int count) {
            for (int i = 0; i < count; i++)
            {
                yDelete(y);
            }
        }



        /**
         * 往矩阵中插入一行
         * @since 3.0
         */ 
        public void xInsert(int x, int count) {
            // The array holds count null entries, so the inserted entries read as default until
            // written.
            List<T>[] ls = new List<T>[count];
            list.InsertRange(x, ls);
            xCount += count;
        }



        /**
         * 往矩阵中插入一列
         * @since 3.0
         */ 
        public void yInsert(int y, int count) {
            // y equal to yCount appends at the end. Lists shorter than y are left as they are.
            if (y < 0 || y > yCount)
            {
                return;
            }
            // Holds count default values, copied into each qualifying list.
            T[] ts = new T[count];
            for (int i = 0; i < list.Count; i++)
            {
                List<T> l = list[i];
                if (l != null && y <= l.Count)
                {
                    l.InsertRange(y, ts);
                }
            }
            yCount += count;
        }



        /**
         * 交换两行
         * @since 3.0
         */ 
        public void xExchange(int x1, int x2)
        {
            if (x1 < 0 || x2 < 0 || x1 >= xCount || x2 >= xCount){
                return;
            }

            // Swaps the list references, null ones included, so no cells are copied.
            List<T> l = list[x1];
            list[x1] = list[x2];
            list[x2] = l;
        }



        /**
         * 交换两列
         * @since 3.0
         */ 
        public void yExchange(int y1, int y2) {
            // Equal indexes return early because the swap would change nothing.
            if (y1 < 0 || y2 < 0 || y1 >= yCount || y2 >= yCount
                || y1 == y2)
            {
                return;
            }

            for (int i = 0; i < list.Count; i++)
            {
                List<T> l = list[i];

                if (l != null)
                {
                    // A list too short for both indexes holds only defaults there and is skipped.
                    // Otherwise it is padded to yCount so both indexes are valid.
                    if (y1 < l.Count || y2 < l.Count)
                    {
                        int count = l.Count;
                        for (int j = count; j < yCount; j++)
                        {
                            l.Add(default(T));
                        }
                        T c = l[y1];
                        l[y1] = l[y2];
                        l[y2] = c;
                    }
                }
            }
        }



        /**
         * 复制某行到指定行
         * @since 3.0
         */ 
        public void xCopy(int fromIndex, int toIndex) {
            // A null source makes the target null. Otherwise the target gets a new list, so later
            // edits to either entry stay separate, though reference-type elements are shared.
            List<T> l = list[fromIndex];

            if (l == null)
            {
                list[toIndex] = null;
                return;
            }

            List<T> ls = new List<T>();
            foreach (T t in l)
            {
                ls.Add(t);
            }

            list[toIndex] = ls;
        }



        /**
         * 复制某列到指定列
         * @since 3.0
         */ 
        public void yCopy(int fromIndex, int toIndex) {
            for (int i = 0; i < list.Count; i++)
            {
                List<T> l = list[i];

                if (l != null)
                {
                    // As in yExchange, a list is skipped when it is too short for both indexes,
                    // and padding to yCount makes both indexes valid before the copy.
                    if (fromIndex < l.Count || toIndex < l.Count)
                    {
                        for (int j = l.Count; j < yCount; j++)
                        {
                            l.Add(default(T));
                        }
                        l[toIndex] = l[fromIndex];
                    }
                }
            }
        }
    }
}
