/*
 * Builds little-endian integer, bool and string encoding on top of five abstract primitives that
 * subclasses supply: single-byte and ranged read and write, plus seek. Position and getSize are
 * both derived from seek, so a subclass's seek must return the absolute position after moving.
 * Strings go through the Charset encoding when UseEncode is true, and fall back to SupportClass
 * conversion when that charset name is unknown. copyFrom, copyTo and the load and save helpers
 * move data in chunks of up to 1024 bytes between this stream and another Stream or
 * System.IO.Stream.
 */
using System;
using Stream = System.IO.Stream;
using Encoding = System.Text.Encoding;

namespace com.miletra.io
{
	
	/// <summary>
	/// Abstract little-endian stream. Subclasses supply byte-level read, write and seek, and seek
	/// returns the resulting absolute position.
	/// </summary>
	public abstract class Stream
	{
		public bool UseEncode
		{
			set
			{
				this.encode = value;
			}
			
			get
			{
				return encode;
			}
		}
		public string Charset
		{
			set
			{
				if (value == null || value.Length == 0)
				{
					return;
				}
				this.charset = value;
			}
			
			get
			{
				return charset;
			}
		}
		public byte[] Bytes
		{
			get
			{
				// The position is saved first and restored in finally, so reading the whole
				// contents from offset 0 leaves the caller's position unchanged even if read
				// throws.
				long curPos = Position;
				try
				{
					byte[] tmp = new byte[(int) this.getSize()];
					Position = 0;
					read(tmp, 0, tmp.Length);
					return tmp;
				}
				finally
				{
					Position = curPos;
				}
			}
			
		}
		public long Position
		{
			get
			{
				// Seeking by 0 from the current position does not move; it only returns the
				// absolute position.
				return seek(0, SEEK_ORIGIN_CURRENT);
			}
			
			set
			{
				// Origin 0 is the start. MemStream's seek throws StreamException when the value is
				// outside 0 through size.
				seek(value, 0);
			}
			
		}
		public const int SEEK_ORIGIN_CURRENT = 1;
		public const int SEEK_ORIGIN_END = 2;
		public const int SEEK_ORIGIN_START = 0;
		private const int BUFF_SIZE = 1024;
		/// <summary>
		/// Charset is only used when encode is true. Setting Charset to null or empty is ignored.
		/// </summary>
		private string charset = "GBK";
		/// <summary>
		/// By default strings are encoded, so they use the GBK charset unless Charset or UseEncode
		/// is changed.
		/// </summary>
		private bool encode = true;
		
		public abstract void  setSize(long size);
		
		public void  readBuffer(byte[] buffer, int pos, int count)
		{
			// A count of 0 skips the call entirely. Any other count must be read in full, or
			// StreamException is thrown.
			if (count != 0 && read(buffer, pos, count) != count)
			{
				throw new StreamException("Stream read error");
			}
		}
		
		public void  writeBuffer(byte[] buffer, int pos, int count)
		{
			if (count != 0 && write(buffer, pos, count) != count)
			{
				throw new StreamException("Stream write error");
			}
		}
		
		/// <summary>
		/// A count of 0 means the whole source: it rewinds the source to the start and copies
		/// getSize() bytes. Data is copied in chunks of at most 1024 bytes, and a short read or
		/// write throws StreamException.
		/// </summary>
		public long copyFrom(Stream source, long count)
		{
			if (count == 0)
			{
				source.Position = 0;
				count = source.getSize();
			}
			int buffSize;
			if (count > BUFF_SIZE)
			{
				buffSize = BUFF_SIZE;
			}
			else
			{
				buffSize = (int) count;
			}
			int representCount;
			byte[] buffer = new byte[BUFF_SIZE];
			// For example, a count of 2500 is copied as 1024, 1024 and then 452 bytes.
			while (count != 0)
			{
				if (count > buffSize)
				{
					representCount = buffSize;
				}
				else
				{
					representCount = (int) count;
				}
				source.readBuffer(buffer, 0, representCount);
				writeBuffer(buffer, 0, representCount);
				count -= representCount;
			}
			return 0;
		}
		
		public long copyFrom(System.IO.Stream stream, long size)
		{
			long bytes = 0;
			
			// A size of 0 copies from the input's current position until ReadInput returns 0 or
			// less. Unlike the Stream overload, the input is not rewound first.
			if (size == 0)
			{
				byte[] buffer = new byte[Stream.BUFF_SIZE];
				int count = 0;
				do
				{
					count = SupportClass.ReadInput(stream, buffer, 0, buffer.Length);
					if (count > 0)
					{
						this.write(buffer, 0, count);
						bytes += count;
					}
				}
				while (count > 0);
			}
			else
			{
				byte[] buffer = new byte[BUFF_SIZE];
				// When the size is non-zero, each read asks for no more than the bytes still
				// wanted, so exactly size bytes are copied unless the input ends first.
				for (int count = SupportClass.ReadInput(stream, buffer, 0, (int) Math.Min(buffer.Length, size)); count > 0 && size > 0; )
				{
					this.write(buffer, 0, count);
					bytes += count;
					size -= count;
					count = SupportClass.ReadInput(stream, buffer, 0, (int) Math.Min(buffer.Length, size));
				}
			}
			
			return bytes;
		}
		
		public long copyTo(System.IO.Stream stream, long size)
		{
			long bytes = 0;
			byte[] buffer = new byte[BUFF_SIZE];
			// Reads start at the current position. For example, a size of 1500 reads 1024 and then
			// 476 bytes. The next request asks for 0 bytes, which ends the loop.
			for (int count = this.read(buffer, 0, (int) Math.Min(Stream.BUFF_SIZE, size)); count > 0 && size > 0; )
			{
				stream.Write(buffer, 0, count);
				bytes += count;
				size -= count;
				count = this.read(buffer, 0, (int) Math.Min(Stream.BUFF_SIZE, size));
			}
			
			return bytes;
		}
		
		/// <summary>
		/// Finds the size by seeking to the end and then restoring the previous position.
		/// </summary>
		public long getSize()
		{
			// getSize moves to the end to measure the length, then seeks back to the saved offset,
			// so calling it does not change Position.
			long curPos = this.seek(0, SEEK_ORIGIN_CURRENT);
			long size = this.seek(0, SEEK_ORIGIN_END);
			this.seek(curPos, 0);
			return size;
		}
		
		public short ReadInt16()
		{
			int l1 = read() & 0xFF;
			int l2 = read() & 0xFF;
			
			return (short) (l2 << 8 | l1);
		}
		
		public int readWord()
		{
			// Unlike ReadInt16, the result is not sign-extended: bytes FF FF give 65535 here and
			// -1 from ReadInt16.
			int l1 = read() & 0xFF;
			int l2 = read() & 0xFF;
			
			return (l2 << 8 | l1);
		}
		
		public int ReadInt32()
		{
			int l1 = read() & 0xFF;
			int l2 = read() & 0xFF;
			int l3 = read() & 0xFF;
			int l4 = read() & 0xFF;
			
			// Little-endian: bytes 01 02 03 04 give 0x04030201.
			return (l4 << 24 | l3 << 16 | l2 << 8 | l1);
		}
		
		public string ReadStringData(int length)
		{
			// The count returned by read is not checked. If fewer bytes remain, the rest of data
			// stays zero and is decoded as zeros.
			byte[] data = new byte[length];
			read(data, 0, length);
			return decodeString(data);
		}
		
		public string decodeString(byte[] data)
		{
			string str;
			if (encode)
				try
				{
					// GetEncoding throws ArgumentException for an unknown charset name, and the
					// catch then converts the bytes through SupportClass instead.
					str = System.Text.Encoding.GetEncoding(charset).GetString(data);
				}
				catch (System.ArgumentException)
				{
					str = new string(SupportClass.ToCharArray(data));
				}
			else
			{
				return new string(SupportClass.ToCharArray(data));
			}
			return str;
		}
		
		public string readStringBySize()
		{
			int size = this.ReadInt32();
			if (size == 0)
			{
				return null;
			}
			
			return ReadStringData(size);
		}
		
		public bool ReadBool()
		{
			// read() returns a byte, so any non-zero byte counts as true. In MemStream, reading
			// past the end throws StreamException rather than returning false.
			return (read() > 0);
		}
		
		public long ReadInt64()
		{
			long l1 = (long) read() & (long) (0xff);
			long l2 = (long) read() & (long) (0xff);
			long l3 = (long) read() & (long) (0xff);
			long l4 = (long) read() & (long) (0xff);
			long l5 = (long) read() & (long) (0xff);
			long l6 = (long) read() & (long) (0xff);
			long l7 = (long) read() & (long) (0xff);
			long l8 = (long) read() & (long) (0xff);
			
			// The parts are combined as ulong, so a high byte of 0x80 or more sets the sign bit of
			// the result instead of overflowing.
			return (long) ((ulong) l8 << 56 | (ulong) l7 << 48 | (ulong) l6 << 40 | (ulong) l5 << 32 | (ulong) l4 << 24 | (ulong) l3 << 16 | (ulong) l2 << 8 | (ulong) l1);
		}
		
		public void  writeShort(short value)
		{
			// The low byte is written first, matching ReadInt16. For example, 0x1234 is written as
			// 34 then 12.
			write((byte) ((SupportClass.URShift((int) value, 0) & 0xFF)));
			write((byte) ((SupportClass.URShift((int) value, 8) & 0xFF)));
		}
		
		public void  writeWord(int value)
		{
			write((byte) ((SupportClass.URShift(value, 0) & 0xFF)));
			write((byte) ((SupportClass.URShift(value, 8) & 0xFF)));
		}
		
		public void  Write(int value)
		{
			// Four bytes are written with the low byte first. ReadInt32 and readStringBySize
			// expect this layout.
			write((byte) ((SupportClass.URShift(value, 0) & 0xFF)));
			write((byte) ((SupportClass.URShift(value, 8) & 0xFF)));
			write((byte) ((SupportClass.URShift(value, 16) & 0xFF)));
			write((byte) ((SupportClass.URShift(value, 24) & 0xFF)));
		}
		
		public void  writeLong(long value)
		{
			write((byte) ((SupportClass.URShift(value, 0) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 8) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 16) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 24) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 32) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 40) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 48) & 0xFFL)));
			write((byte) ((SupportClass.URShift(value, 56) & 0xFFL)));
		}
		
		public void  WriteBool(bool value)
		{
			System.Byte temp = (System.Byte) (value?1:0);
			write(temp);
		}
		
		public void  WriteStringData(string value)
		{
			// No length prefix is written, so a reader must already know the byte count.
			byte[] data = encodeString(value);
			write(data, 0, data.Length);
		}
		
		public byte[] encodeString(string value)
		{
			if (value == null)
			{
				return null;
			}
			byte[] b;
			if (encode)
				try
				{
					b = System.Text.Encoding.GetEncoding(charset).GetBytes(value);
				}
				catch (System.ArgumentException)
				{
					b = SupportClass.ToByteArray(value);
				}
			else
			{
				return SupportClass.ToByteArray(value);
			}
			return b;
		}
		
		public void writeStringWithSize(string value)
		{
			if (value == null)
			{
				// Null is written as length 0, and readStringBySize returns null for 0, so an
				// empty string also reads back as null.
				this.Write(0);
				return ;
			}
			// The prefix is the encoded byte count, not the character count. With GBK, two Chinese
			// characters encode to 4 bytes, so 4 is written.
			byte[] data = this.encodeString(value);
			this.Write(data.Length);
			this.write(data, 0, data.Length);
		}
		
		public void  loadFromFile(string fileName)
		{
			System.IO.Stream socket = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				loadFromStream(socket);
			}
			finally
			{
				// The file is closed in finally, even when the copy throws.
				socket.Close();
			}
		}
		
		public void  loadFromStream(System.IO.Stream inStream)
		{
			// Data is written at this stream's current position. The existing contents are not
			// cleared first.
			this.copyFrom(inStream, 0);
		}
		
		public void  saveToFile(string fileName)
		{
			// FileMode.Create truncates an existing file before the contents are saved.
			System.IO.Stream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
			try
			{
				saveToStream(stream);
			}
			finally
			{
				stream.Close();
			}
		}
		
		public void  saveToStream(System.IO.Stream outStream)
		{
			// Rewinding to 0 makes sure the whole contents are written. Afterwards the position is
			// left at the end.
			this.Position = 0;
			this.copyTo(outStream, this.getSize());
		}
		
		public abstract int read(byte[] buffer, int pos, int count);
		public abstract byte read();
		public abstract int write(byte[] buffer, int pos, int count);
		public abstract void write(byte value);
		/// <summary>
		/// A subclass's seek must return the absolute position after moving, because Position,
		/// getSize and Bytes all rely on that value.
		/// </summary>
		public abstract long seek(long offset, int origin);
	}
}
