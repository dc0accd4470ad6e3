/*
 * Holds one row's column values and passes locking and writing on to the writer it was created
 * for.
 */
using System.Collections.Generic;

namespace CaltaFen.XBRL.ReportE
{
    /// <summary>
    /// 将txt中以逗号分隔的值存入List
    /// </summary>
    internal class TxtRow
    {
        bool _lock;
        StreamWriterWrapper _streamWriter;
        string[] _values;


        public TxtRow(StreamWriterWrapper streamWriter)
        {
            _streamWriter = streamWriter;
        }

        public IEnumerable<string> Values { get { return _values; } }

        public int Count
        {
            get
            {
                return _values == null ? 0 : _values.Length;
            }
            set
            {
                // Setting a size allocates a new empty array and drops earlier values; negative
                // sizes are ignored.
                if (value >= 0)
                {
                    _values = new string[value];
                }
            }
        }
        public void SetValue(int col, string strValue)
        {
            // Columns must lie in 0..Count-1, or the array access throws.
            _values[col] = strValue;
        }

        public void Lock()
        {
            _streamWriter.Lock();
        }

        public void UnLock()
        {
            _streamWriter.UnLock();
        }

        public void Write(string format)
        {
            _streamWriter.Write(format);
        }

        public string this[int i]
        {
            // Unset columns are null and are written as empty quoted fields.
            get { return _values[i]; }

        }
    }
}
