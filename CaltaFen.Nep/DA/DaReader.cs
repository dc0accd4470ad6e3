/*
 * Wraps a provider data reader together with the command that produced it, so that both are
 * released as one IDaReader. Every read member passes its call straight to the provider reader, so
 * ordinals, exceptions and DBNull handling are the provider's own. Only Dispose does more than
 * forward: it also releases the command.
 */
using System;
using System.Data;
using System.Data.Common;

namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// A provider reader run with CommandBehavior.CloseConnection: closing or disposing it closes
    /// its connection too.
    /// </summary>
    internal sealed class DaReader : IDaReader
    {
        /// <summary>
        /// The provider reader; all row data and schema come from it.
        /// </summary>
        private readonly DbDataReader _reader;
        /// <summary>
        /// Kept only so that it can be disposed together with the reader; nothing else here uses
        /// it.
        /// </summary>
        private readonly DbCommand _command;

        public DaReader(DbCommand command, DbDataReader reader)
        {
            _command = command;
            _reader = reader;
        }

        public object this[int i] { get { return _reader[i]; } }
        public object this[string name] { get { return _reader[name]; } }
        public int Depth { get { return _reader.Depth; } }
        public bool IsClosed { get { return _reader.IsClosed; } }
        public int RecordsAffected { get { return _reader.RecordsAffected; } }
        public int FieldCount { get { return _reader.FieldCount; } }

        public void Close()
        {
            // This closes only the provider reader, which under CloseConnection also closes the
            // connection; the command stays until Dispose.
            _reader.Close();
        }

        public void Dispose()
        {
            // Disposing the reader first ends the read and closes the connection before the
            // command that ran it is released.
            _reader.Dispose();
            _command.Dispose();
        }

        /// <summary>
        /// Each typed getter passes the ordinal straight through, so a wrong type or a null field
        /// raises whatever the provider raises; test IsDBNull first.
        /// </summary>
        public bool GetBoolean(int i) { return _reader.GetBoolean(i); }
        public byte GetByte(int i) { return _reader.GetByte(i); }
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { return _reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length); }
        public char GetChar(int i) { return _reader.GetChar(i); }
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { return _reader.GetChars(i, fieldoffset, buffer, bufferoffset, length); }
        public IDataReader GetData(int i) { return _reader.GetData(i); }
        public string GetDataTypeName(int i) { return _reader.GetDataTypeName(i); }
        public DateTime GetDateTime(int i) { return _reader.GetDateTime(i); }
        public decimal GetDecimal(int i) { return _reader.GetDecimal(i); }
        public double GetDouble(int i) { return _reader.GetDouble(i); }
        public Type GetFieldType(int i) { return _reader.GetFieldType(i); }
        public float GetFloat(int i) { return _reader.GetFloat(i); }
        public Guid GetGuid(int i) { return _reader.GetGuid(i); }
        public short GetInt16(int i) { return _reader.GetInt16(i); }
        public int GetInt32(int i) { return _reader.GetInt32(i); }
        public long GetInt64(int i) { return _reader.GetInt64(i); }
        public string GetName(int i) { return _reader.GetName(i); }
        public int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public DataTable GetSchemaTable() { return _reader.GetSchemaTable(); }
        public string GetString(int i) { return _reader.GetString(i); }
        public object GetValue(int i) { return _reader.GetValue(i); }
        public int GetValues(object[] values) { return _reader.GetValues(values); }
        public bool IsDBNull(int i) { return _reader.IsDBNull(i); }
        public bool NextResult() { return _reader.NextResult(); }
        public bool Read() { return _reader.Read(); }
    }
}
