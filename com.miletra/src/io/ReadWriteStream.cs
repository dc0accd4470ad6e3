/*
 * Wraps one MemoryStream with a JavaReader and a JavaWriter created on first use. Both share the
 * stream's position and use TextEncoding (GBK by default) as it was when they were made. Writer
 * creates an empty stream if none exists, while Reader throws when there is no data; Reset closes
 * and drops all three.
 */
using System;
using MemoryStream = System.IO.MemoryStream;
using Encoding = System.Text.Encoding;

namespace com.miletra.io
{
	
	public class ReadWriteStream
	{
		public Encoding TextEncoding
		{
			get
			{
				return _textEncoding;
			}
			
			// Affects only a reader or writer created afterwards.
			set
			{
				_textEncoding = value;
			}
		}
		public MemoryStream DataStream
		{
			get
			{
				return _dataStream;
			}
		}
		public JavaReader Reader
		{
			get
			{
				if (_dataStream == null)
				{
					throw new System.NullReferenceException("没有数据");
				}
				if (_dataReader == null)
				{
					_dataReader = new JavaReader(_dataStream, this.TextEncoding);
				}
				return _dataReader;
			}
		}
		public JavaWriter Writer
		{
			get
			{
				if (_dataStream == null)
				{
					_dataStream = new MemoryStream(4096);
				}
				if (_dataWriter == null)
				{
					_dataWriter = new JavaWriter(_dataStream, this.TextEncoding);
				}
				return _dataWriter;
			}
		}
		
		public ReadWriteStream()
		{
		}
		
		public ReadWriteStream(System.IO.Stream dataStream)
		{
			// A MemoryStream is shared as is. Any other stream has its remaining bytes copied into
			// a MemoryStream whose buffer is exposed, as the GetBuffer call in copyFrom requires.
			if (dataStream is MemoryStream)
			{
				_dataStream = (MemoryStream) dataStream;
			}
			else
			{
				byte[] buf = new byte[dataStream.Length - dataStream.Position];
				dataStream.Read(buf, 0, buf.Length);
				_dataStream = new MemoryStream(buf, 0, buf.Length, true, true);
			}
		}
		
		public void  Reset()
		{
			if (_dataStream != null)
			{
				_dataStream.Close();
				_dataStream = null;
			}
			if (_dataReader != null)
			{
				_dataReader.Close();
				_dataReader = null;
			}
			if (_dataWriter != null)
			{
				_dataWriter.Close();
				_dataWriter = null;
			}
		}
		
		/// <summary>
		/// Writes count bytes from source's buffer, starting at source's position, into this stream
		/// at its own position; source's position does not move. Count 0 means the rest, so length
		/// 100 at position 40 copies 60 bytes.
		/// </summary>
		public void  copyFrom(ReadWriteStream source, int count)
		{
			if (source._dataStream.Length > int.MaxValue || source._dataStream.Position > int.MaxValue)
			{
				throw new System.IO.IOException("Too large stream");
			}
			if (count == 0)
			{
				count = (int) source._dataStream.Length - (int) source._dataStream.Position;
			}
			byte[] data = source._dataStream.GetBuffer();
			_dataStream.Write(data, (int)source._dataStream.Position, count);
		}
		
		public void  loadFromFile(string fileName)
		{
			this.Reset();
			System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read);
			try
			{
				_dataStream = new MemoryStream();
				// SetLength sizes the buffer so the file can be read straight into GetBuffer.
				_dataStream.SetLength(fileStream.Length);
				fileStream.Read(_dataStream.GetBuffer(), 0, (int) fileStream.Length);
			}
			finally
			{
				fileStream.Close();
			}
			_dataStream.Position = 0;
		}
		
		public void  saveToFile(string fileName)
		{
			System.IO.FileStream fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			try
			{
				// WriteTo writes the whole contents whatever the position, and the position is
				// left at 0.
				_dataStream.Position = 0;
				_dataStream.WriteTo(fileStream);
			}
			finally
			{
				fileStream.Close();
			}
		}
		
		private MemoryStream _dataStream;
		private JavaReader _dataReader;
		private JavaWriter _dataWriter;
		private Encoding _textEncoding = Encoding.GetEncoding("GBK");
	}
}
