/*
 * Holds a slice of a byte array and converts it to and from values. Number and boolean
 * constructors store BitConverter bytes in the machine's byte order, strings use UTF-8, and the
 * stream constructor takes the stream's remaining bytes. The getters decode from the offset with
 * the matching conversion.
 */
using System;

namespace com.miletra.io
{
	public class Token
	{
		private readonly byte[] _data;
		private readonly int _offset;
		private readonly int _size;

		public int Offset
		{
			get
			{
				return _offset;
			}
		}

		public int Size
		{
			get
			{
				return _size;
			}
		}

		public byte[] Data
		{
			get
			{
				return _data;
			}
		}

		/// <summary>
		/// The array is stored without copying, so later changes to it show through.
		/// </summary>
		public Token(byte[] data, int offset, int size)
		{
			_data = data;
			_offset = offset;
			_size = size;
		}
		
		public Token(byte[] data) : this(data, 0, data.Length)
		{
		}
		
		public Token(int data) : this(BitConverter.GetBytes(data))
		{
		}
		
		public Token(long data) : this(BitConverter.GetBytes(data))
		{
		}
		
		public Token(double data) : this(BitConverter.GetBytes(data))
		{
		}
		
		public Token(float data) : this(BitConverter.GetBytes(data))
		{
		}
		
		public Token(bool data) : this(BitConverter.GetBytes(data))
		{
		}
		
		public Token(string data)
		{
			if (data == null)
			{
				// Null becomes an empty token, which StringValue turns back into null.
				_data = new byte[0];
				_offset = 0;
				_size = 0;
			}
			else {
				_data = System.Text.Encoding.UTF8.GetBytes(data);
				_offset = 0;
				_size = _data.Length;
			}
		}
		
		public Token(System.IO.Stream stream)
		{
			_offset = 0;
			_size = (int) (stream.Length - stream.Position);
			_data = new byte[_size];
			// Size becomes the count actually read, which can be less than allocated.
			_size = stream.Read(_data, 0, _size);
		}
		
		public int IntegerValue
		{
			get
			{
				return BitConverter.ToInt32(_data, _offset);
			}
		}
		
		public long LongValue
		{
			get
			{
				return BitConverter.ToInt64(_data, _offset);
			}
		}
		
		public float FloatValue
		{
			get
			{
				return BitConverter.ToSingle(_data, _offset);
			}
		}
		
		public double DoubleValue
		{
			get
			{
				return BitConverter.ToDouble(_data, _offset);
			}
		}
		
		public bool BooleanValue
		{
			get
			{
				return BitConverter.ToBoolean(_data, _offset);
			}
		}
		
		public string StringValue
		{
			get
			{
				// An empty string also comes back as null.
				if (_size <= 0)
				{
					return null;
				}
				return System.Text.Encoding.UTF8.GetString(_data, _offset, _size);
			}
		}
	}
}
