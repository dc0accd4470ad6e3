/*
 * Reads BinaryReader's little-endian primitives plus three extra kinds of value: a one-byte
 * boolean, an unsigned 16-bit word and length-prefixed strings. Strings are decoded with the
 * encoding given at construction, which is UTF-8 by default, and use JavaWriter's formats.
 */
using BinaryReader = System.IO.BinaryReader;
using IOException = System.IO.IOException;
using Encoding = System.Text.Encoding;

namespace com.miletra.io
{
	public class JavaReader:BinaryReader
	{
		public JavaReader(System.IO.Stream input):this(input, Encoding.UTF8) {}
		
		public JavaReader(System.IO.Stream input, Encoding encoding):base(input, encoding)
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
		
		public bool ReadBool()
		{
			// Any nonzero byte is true; at end of stream ReadByte gives -1, so this returns false
			// rather than throwing.
			return (BaseStream.ReadByte() > 0);
		}
		
		public int ReadWord()
		{
			return (ushort) ReadInt16();
		}
		
		public string ReadStringData(int length)
		{
			if (length < 0 || length > 1024 * 1024 * 16 - 1)
			{
				throw new IOException("字符串长度无效：" + length);
			}
			byte[] chars = new byte[length];
			BaseStream.Read(chars, 0, length);
			return _encoding.GetString(chars);
		}
		
		public string ReadStringBySize()
		{
			int size = ReadInt32();
			if (size == 0)
			{
				return null;
			}
			return ReadStringData(size);
		}
		
		public string ReadStringByWordSize()
		{
			int size = ReadWord();
			// 65535 escapes to a 4-byte length, so 70000 bytes is stored as word 65535 and then
			// int 70000.
			if (size == 65535)
			{
				size = ReadInt32();
			}
			if (size == 0)
			{
				return null;
			}
			return ReadStringData(size);
		}
		
		private Encoding _encoding;
	}
}
