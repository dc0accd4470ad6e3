using System.Collections;

namespace CaltaFen.ROL.UI.Chart.Window
{
    /// <summary>
    /// Acts as both the sequence and a cursor; GetEnumerator hands back a fresh instance, so each
    /// enumeration has its own row position. The row count is read once when each instance is
    /// constructed, so rows added to the source later are not visited by that enumeration.
    /// </summary>
    public class FieldDataEnumerable : IEnumerable, IEnumerator
    {
        private readonly IChartDataResource _DataResource;

        private readonly int _ColIndex;

        private readonly int rowCount;

        private int curRowIndex = -1;

        public FieldDataEnumerable(IChartDataResource dataResource, int colIndex)
        {
            this._DataResource = dataResource;
            this._ColIndex = colIndex;
            this.rowCount = dataResource.RowCount;
        }

        public object Current
        {
            get
            {
                return this._DataResource.GetValue(this._ColIndex, this.curRowIndex);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new FieldDataEnumerable(this._DataResource, this._ColIndex);
        }

        /// <summary>
        /// Advances first and then checks, so the first call lands on row 0. With zero rows the
        /// first call returns false.
        /// </summary>
        public bool MoveNext()
        {
            this.curRowIndex++;
            if (this.curRowIndex >= this.rowCount)
            {
                return false;
            }
            return true;
        }

        public void Reset()
        {
            this.curRowIndex = -1;
        }
    }
}
