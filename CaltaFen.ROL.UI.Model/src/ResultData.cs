/*
 * Result item type with an implicit conversion from string, so plain text can stand wherever a
 * ResultData is expected. The conversion produces a ResultStringData.
 */
using System;

namespace CaltaFen.ROL.UI.Model
{
    [Serializable]
    public class ResultData
    {
        public static implicit operator ResultData(string data)
        {
            return new ResultStringData(data);
        }
    }

    public class ResultStringData : ResultData
    {
        private readonly string _data;

        public ResultStringData(string data)
        {
            this._data = data;
        }

        public static implicit operator ResultStringData(string data)
        {
            return new ResultStringData(data);
        }

        /// <summary>
        /// Returns the wrapped text unchanged, which may be null.
        /// </summary>
        public override string ToString()
        {
            return this._data;
        }
    }
}
