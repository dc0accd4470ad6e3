using System.Collections.Generic;

namespace CaltaFen.ROL.Query.Common
{
    /// <summary>A grid of values that grows and shrinks by whole rows and columns.</summary>
    public class GenericMatrix<T>
    {
        private readonly List<List<T>> _rows = new List<List<T>>();
        private int _colCount;

        public GenericMatrix()
        {
        }

        public GenericMatrix(int rowCount, int colCount)
        {
            for (int i = 0; i < colCount; i++)
                insertCol(i);
            for (int i = 0; i < rowCount; i++)
                insertRow(i);
        }

        public int RowCount
        {
            get { return _rows.Count; }
        }

        public int ColCount
        {
            get { return _colCount; }
        }

        public T getItem(int row, int col)
        {
            return _rows[row][col];
        }

        public void setItem(int row, int col, T value)
        {
            _rows[row][col] = value;
        }

        /// <summary>Inserts an empty row before index row (row == RowCount appends).</summary>
        public void insertRow(int row)
        {
            List<T> values = new List<T>(_colCount);
            for (int i = 0; i < _colCount; i++)
                values.Add(default(T));
            _rows.Insert(row, values);
        }

        public void insertCol(int col)
        {
            foreach (List<T> values in _rows)
                values.Insert(col, default(T));
            _colCount++;
        }

        public void deleteRow(int row)
        {
            _rows.RemoveAt(row);
        }

        public void deleteCol(int col)
        {
            foreach (List<T> values in _rows)
                values.RemoveAt(col);
            _colCount--;
        }

        public void clear()
        {
            _rows.Clear();
            _colCount = 0;
        }
    }
}
