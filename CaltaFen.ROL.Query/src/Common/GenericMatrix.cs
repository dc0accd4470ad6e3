using System.Collections.Generic;

namespace CaltaFen.ROL.Query.Common
{
    /// <summary>
    /// A grid of values that grows and shrinks by whole rows and columns. Cells are addressed
    /// column first, as the grid's cells are: getItem(col, row). Setting RowCount or ColCount adds
    /// empty rows or columns at the end, or drops them from the end.
    /// </summary>
    public class GenericMatrix<T>
    {
        private readonly List<List<T>> _rows = new List<List<T>>();
        private int _colCount;

        public GenericMatrix()
        {
        }

        public GenericMatrix(int colCount, int rowCount)
        {
            ColCount = colCount;
            RowCount = rowCount;
        }

        public int RowCount
        {
            get { return _rows.Count; }
            set
            {
                while (_rows.Count > value && _rows.Count > 0)
                    deleteRow(_rows.Count - 1);
                while (_rows.Count < value)
                    insertRow(_rows.Count);
            }
        }

        public int ColCount
        {
            get { return _colCount; }
            set
            {
                while (_colCount > value && _colCount > 0)
                    deleteCol(_colCount - 1);
                while (_colCount < value)
                    insertCol(_colCount);
            }
        }

        public T getItem(int col, int row)
        {
            return _rows[row][col];
        }

        public void setItem(int col, int row, T value)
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
