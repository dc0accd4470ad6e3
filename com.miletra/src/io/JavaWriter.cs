/*
 * Writes the formats JavaReader reads: BinaryWriter's little-endian primitives, a one-byte
 * boolean, a 16-bit word and strings. Strings use the given encoding (UTF-8 by default) behind a
 * 1-byte, 4-byte or escaped 2-byte length prefix, and null is written as length 0.
 */
using System;
using BinaryWriter = System.IO.BinaryWriter;
using IOException = System.IO.IOException;
using Encoding = System.Text.Encoding;

namespace com.miletra.io
{
	
	public class JavaWriter:BinaryWriter
	{
		public JavaWriter(System.IO.Stream input):this(input, Encoding.UTF8) {}
		
		public JavaWriter(System.IO.Stream input, Encoding encoding) : base(input, encoding)
		{
			_encoding = encoding;
		}
		
		public Encoding TextEncoding
		{
			get
			{
				return _encoding;
			}
		}
		
		public void  WriteBool(bool value)
		{
			System.Byte temp = (System.Byte) (value?1:0);
			BaseStream.WriteByte(temp);
		}
		
		public void  WriteWord(int value)
		{
			// Keeps only the low 16 bits, so 65536 is written as 0.
			Write((short) (ushort) value);
		}
		
		public void  WriteStringData(string value)
		{
			// Null writes nothing here; the prefixed writers below write a zero length instead.
			if (value == null)
			{
				return ;
			}
			
			byte[] data = _encoding.GetBytes(value);
			BaseStream.Write(data, 0, data.Length);
		}
		
		public void  WriteStringDataB(string value)
		{
			if (value == null)
			{
				this.Write((byte) (0));
				return ;
			}
			
			byte[] data = _encoding.GetBytes(value);
			// The prefix is one byte, so this format holds at most 255 encoded bytes;
			// StreamIniBuffer.readInfoString reads it back with ReadByte.
			this.Write((byte) (data.Length));
			BaseStream.Write(data, 0, data.Length);
		}
		
		public void  WriteStringWithSize(string value)
		{
			if (value == null)
			{
				this.Write(0);
				return ;
			}
			
			byte[] data = _encoding.GetBytes(value);
			this.Write(data.Length);
			BaseStream.Write(data, 0, data.Length);
		}
		
		public void  WriteStringWithWordSize(string value)
		{
			if (value == null)
			{
				this.WriteWord(0);
				return ;
			}
			
			byte[] data = _encoding.GetBytes(value);
			// 65535 itself takes the escape path, so a reader never mistakes a real length for the
			// marker.
			if (data.Length < 65535)
			{
				this.WriteWord(data.Length);
			}
			else
			{
				this.WriteWord(65535);
				this.Write(data.Length);
			}
			BaseStream.Write(data, 0, data.Length);
		}
		
		private Encoding _encoding;
	}
}
