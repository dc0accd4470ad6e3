/*
 * Keeps ini data in a ReadWriteStream in two ways. Positional writes go at a cursor that moves
 * past each value, and each returns the value's start offset for later positional reads. The
 * writeInfo and readInfo methods work in order at whatever position the stream already has.
 * writeEntry appends the cursor and the tag "BINI" as a trailer, and gotoEntry(true) uses that
 * trailer to restore the cursor and seek to it. Most methods print exceptions to standard error
 * and return a default instead of throwing; writeStream rethrows.
 */
using System;
using com.miletra.io;

namespace com.miletra.io.inifile
{
	public sealed class StreamIniBuffer:IniBuffer
	{
		/// <summary>
		/// Offset for the next positional write; gotoEntry(true) loads it from the trailer.
		/// </summary>
		private int cursor;
		private ReadWriteStream stream;
		
		public StreamIniBuffer(ReadWriteStream aStream)
		{
			stream = aStream;
		}
		
		public override int Entry
		{
			get
			{
				return cursor;
			}
			
		}
		
		public override void  gotoCursor()
		{
			try
			{
				stream.DataStream.Position = cursor;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
		
		/// <summary>
		/// The trailer is the cursor as a 4-byte int followed by the tag, and gotoEntry reads it
		/// back from the end; calling this again appends another trailer.
		/// </summary>
		public override void  writeEntry()
		{
			try
			{
				stream.DataStream.Position = stream.DataStream.Length;
				stream.Writer.Write(cursor);
				stream.Writer.WriteStringData("BINI");
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		/// <summary>
		/// With isRead, the cursor resets to 0 and the result is false unless the stream ends in
		/// "BINI". In that case the cursor is read from the 4 bytes before the tag and the stream
		/// seeks there; for length 120 the tag is bytes 116..119 and the cursor bytes 112..115.
		/// Without isRead it only seeks to the current cursor.
		/// </summary>
		public override bool gotoEntry(bool isRead)
		{
			string sign;
			
			bool tmp_boolean = false; // default state
			try
			{
				if (isRead)
				{
					cursor = 0;
					if (stream.DataStream.Length < 8) // sizeof(int) + 4
					{
						return tmp_boolean;
					}
					stream.DataStream.Position = stream.DataStream.Length - 4;
					sign = stream.Reader.ReadStringData(4);
					if (sign.Equals("BINI"))
					{
						stream.DataStream.Position = stream.DataStream.Length - 8;
						cursor = stream.Reader.ReadInt32();
						stream.DataStream.Position = cursor;
						return true;
					}
				}
				else
				{
					stream.DataStream.Position = cursor;
					return true;
				}
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_boolean;
		}
		
		/// <summary>
		/// The writeInfo methods write at the current stream position and leave the cursor alone,
		/// so they continue from the last seek or write, for example after gotoCursor.
		/// </summary>
		public override void  writeInfoBoolean(bool value)
		{
			try
			{
				stream.Writer.WriteBool(value);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		public override void  writeInfoDouble(double value)
		{
			try
			{
				stream.Writer.Write(value);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		public override void  writeInfoInteger(int value)
		{
			try
			{
				stream.Writer.Write(value);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		public override void  writeInfoLong(long value)
		{
			try
			{
				stream.Writer.Write(value);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		public override void  writeInfoString(string value)
		{
			try
			{
				stream.Writer.WriteStringDataB( value);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		public override void  writeInfoByte(System.Byte value)
		{
			try
			{
				stream.Writer.Write(value);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
		}
		
		/// <summary>
		/// The readInfo methods must be called in the same order and sizes the writeInfo calls
		/// used. ReadBool gives false at end of stream, while the other readers throw there and
		/// return 0 after printing.
		/// </summary>
		public override bool readInfoBoolean()
		{
			bool tmp_boolean = false;
			try
			{
				tmp_boolean = stream.Reader.ReadBool();
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_boolean;
		}
		
		public override double readInfoDouble()
		{
			double tmp_double = 0;
			try
			{
				tmp_double = stream.Reader.ReadDouble();
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_double;
		}
		
		public override int readInfoInteger()
		{
			int tmp_int = 0;
			try
			{
				tmp_int = stream.Reader.ReadInt32();
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_int;
		}
		
		public override long readInfoLong()
		{
			long tmp_long = 0;
			try
			{
				tmp_long = stream.Reader.ReadInt64();
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_long;
		}
		
		public override string readInfoString()
		{
			string tmp_string = null;
			try
			{
				// A null written as length 0 reads back as an empty string, not null.
				System.Byte length = stream.Reader.ReadByte();
				tmp_string = stream.Reader.ReadStringData(length);
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_string;
		}
		
		public override System.Byte readInfoByte()
		{
			System.Byte tmp_byte = (System.Byte) (0);
			try
			{
				tmp_byte = stream.Reader.ReadByte();
			}
			catch (System.Exception ex)
			{
				SupportClass.WriteStackTrace(ex, Console.Error);
			}
			return tmp_byte;
		}
		
		/// <summary>
		/// Each positional write seeks to the cursor, writes, and advances the cursor past the
		/// value. It returns the offset the value starts at, which is the position the matching
		/// read method expects. Errors are printed and the old offset is still returned; writeStream
		/// rethrows them, so a failed copy reaches the caller of Section.writeStream.
		/// </summary>
		public override int writeBoolean(bool value)
		{
			int tmp_int = this.cursor;
			try
			{
				stream.DataStream.Position = this.cursor;
				stream.Writer.WriteBool(value);
				// WriteBool writes exactly one byte, so the cursor moves by one instead of being
				// taken from the stream position.
				this.cursor++;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_int;
		}
		
		public override int writeDouble(double value)
		{
			int tmp_int = this.cursor;
			try
			{
				stream.DataStream.Position = this.cursor;
				stream.Writer.Write(value);
				this.cursor = (int) stream.DataStream.Position;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_int;
		}
		
		public override int writeInteger(int value)
		{
			int tmp_int = this.cursor;
			try
			{
				stream.DataStream.Position = this.cursor;
				stream.Writer.Write(value);
				this.cursor = (int) stream.DataStream.Position;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_int;
		}
		
		public override int writeLong(long value)
		{
			int tmp_int = this.cursor;
			try
			{
				stream.DataStream.Position = this.cursor;
				stream.Writer.Write(value);
				this.cursor = (int) stream.DataStream.Position;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_int;
		}
		
		public override int writeString(string value)
		{
			int tmp_int = this.cursor;
			try
			{
				stream.DataStream.Position = this.cursor;
				// Writes a 4-byte length and then the bytes; null is written as length 0, which
				// readString returns as an empty string.
				stream.Writer.WriteStringWithSize(value);
				this.cursor = (int) stream.DataStream.Position;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_int;
		}
		
		/// <summary>
		/// Each positional read seeks to an offset that a positional write returned; on failure it
		/// prints the error and returns false, 0 or null.
		/// </summary>
		public override bool readBoolean(int position)
		{
			bool tmp_boolean = false;
			try
			{
				stream.DataStream.Position = position;
				tmp_boolean = stream.Reader.ReadBool();
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_boolean;
		}
		
		public override double readDouble(int position)
		{
			double tmp_double = 0;
			try
			{
				stream.DataStream.Position = position;
				tmp_double = stream.Reader.ReadDouble();
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_double;
		}
		
		public override int readInteger(int position)
		{
			int tmp_int = 0;
			try
			{
				stream.DataStream.Position = position;
				tmp_int = stream.Reader.ReadInt32();
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_int;
		}
		
		public override long readLong(int position)
		{
			long tmp_long = 0;
			try
			{
				stream.DataStream.Position = position;
				tmp_long = stream.Reader.ReadInt64();
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_long;
		}
		
		public override string readString(int position)
		{
			string tmp_string = null;
			try
			{
				stream.DataStream.Position = position;
				// Unlike ReadStringBySize, size 0 gives an empty string; a negative or oversized
				// size throws in ReadStringData and yields null.
				int size = stream.Reader.ReadInt32();
				tmp_string = stream.Reader.ReadStringData(size);
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
			return tmp_string;
		}
		
		public override int writeStream(ReadWriteStream aStream, int size)
		{
			int tmp_int = this.cursor;
			try
			{
				stream.DataStream.Position = this.cursor;
				// copyFrom reads aStream from its own position, and size 0 copies the rest of it;
				// the cursor then moves past the copied bytes.
				stream.copyFrom(aStream, size);
				this.cursor = (int) stream.DataStream.Position;
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
				throw;
			}
			return tmp_int;
		}
		
		public override void  readStream(ReadWriteStream aStream, int position, int size)
		{
			try
			{
				stream.DataStream.Position = position;
				// Copies size bytes from position onward into aStream at aStream's position; size
				// 0 copies to the end of this buffer.
				aStream.copyFrom(stream, size);
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
		
		public override void  loadFromStream(ReadWriteStream aStream)
		{
			try
			{
				// Emptying first makes the loaded bytes replace the contents. SetLength(0) also
				// moves the position to 0, so the copy lands at the start; the cursor is left
				// unchanged.
				stream.DataStream.SetLength(0);
				stream.copyFrom(aStream, 0);
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
		
		public override void  saveToStream(ReadWriteStream aStream)
		{
			try
			{
				aStream.DataStream.SetLength(0);
				// Position 0 makes copyFrom take the whole buffer into the emptied target.
				stream.DataStream.Position = 0;
				aStream.copyFrom(stream, 0);
			}
			catch (System.Exception e)
			{
				SupportClass.WriteStackTrace(e, Console.Error);
			}
		}
		
		public override void  Reset()
		{
			// Closes and drops the stream's data, reader and writer; the cursor keeps its value.
			stream.Reset();
		}
		
		/// <summary>
		/// Reads through a temporary buffer over the stream and returns the result of its
		/// parameterless verify, putting the stream position back afterwards even on failure. A
		/// StreamException gives false; other exceptions pass through.
		/// </summary>
		public static bool verify(ReadWriteStream stream)
		{
			try {
				long pos = stream.DataStream.Position;
				try {
					StreamIniBuffer buffer = new StreamIniBuffer(stream);
					return buffer.verify();
				} finally {
					stream.DataStream.Position = pos;
				}
			} catch (StreamException e) {
				SupportClass.WriteStackTrace(e, Console.Error);
				return false;
			}
		}
	}
}
