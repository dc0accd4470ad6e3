/*
 * Holds one length-prefixed binary record: a numeric Ident, a Size and a payload kept in an
 * in-memory buffer. Callers fill the payload through Writer or DataStream, which create the buffer
 * on demand. writeBIFF or write then recompute Size from the buffer length and emit the header and
 * payload. readBIFF or read call Reset and load exactly Size bytes into a fresh read-only buffer
 * that Reader can wrap. The static pair and the instance pair use different header layouts, so a
 * record must be read back by the counterpart of the method that wrote it.
 */
using System;
using System.IO;
using System.Text;
using com.miletra.io;

namespace com.miletra.grid
{
	
	[System.Serializable]
    public class BIFF
	{
		/// <summary>
		/// Payload buffer; null until DataStream, Writer or a read creates it, and dropped again by
		/// Reset.
		/// </summary>
		private MemoryStream _biffData;

		/// <summary>
		/// Cached reader over _biffData, created lazily and closed by Reset together with the
		/// buffer.
		/// </summary>
		private JavaReader _dataReader;

		/// <summary>
		/// Cached writer over _biffData, created lazily and closed by Reset together with the
		/// buffer.
		/// </summary>
		private JavaWriter _dataWriter;

		/// <summary>
		/// Passed to the reader and writer when they are created, so changing it does not affect
		/// one that is already cached.
		/// </summary>
		private Encoding _textEncoding = Encoding.Default;

		public short Ident
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by the read and write methods and by Reset, not by writing into the buffer, so
		/// it lags behind new content until the next write recomputes it.
		/// </summary>
		public int Size
		{
			get;
			private set;
		}

	    public Encoding TextEncoding
		{
			get
			{
				return _textEncoding;
			}
			
			set
			{
				this._textEncoding = value;
			}
			
		}
		/// <summary> 复位biff数据 </summary>
		public void  Reset()
		{
			// Restores the default ident and empties the record, so the next DataStream or Writer
			// access starts a new empty buffer.
			Ident = 0x7f;
			Size = 0;
			if (_biffData != null)
			{
				_biffData.Close();
				_biffData = null;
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
		
		public MemoryStream DataStream
		{
			get
			{
				if (_biffData == null)
				{
					_biffData = new MemoryStream(4096);
				}
				return (_biffData);
			}
		}
		
		public JavaReader Reader
		{
			get
			{
				// A reader is built only when Size is positive, so an empty record returns null
				// unless a reader was cached earlier; a positive Size with no buffer is an error.
				if (this.Size > 0)
				{
					if (_biffData == null)
					{
						throw new System.NullReferenceException("没有数据");
					}
					if (_dataReader == null)
					{
						_dataReader = new JavaReader(_biffData, TextEncoding);
					}
				}
				return (_dataReader);
			}
		}
		
		public JavaWriter Writer
		{
			get
			{
				// The buffer created by readBIFF or read is not writable, so call Reset before
				// writing new content into a record that was read.
				if (_biffData == null)
				{
					_biffData = new MemoryStream(4096);
				}
				if (_dataWriter == null)
				{
					_dataWriter = new JavaWriter(_biffData, TextEncoding);
				}
				return (_dataWriter);
			}
			
		}

	    /// <summary> 完整写入biff数据 </summary>
		public static void  writeBIFF(int biffVer, BIFF biff, JavaWriter writer)
		{
			// Size is refreshed from the buffer, e.g. 10 bytes written through Writer give Size
			// 10; the ident is narrowed to a single byte.
			biff.Size = (biff._biffData == null)?0:(int) biff._biffData.Length;
            writer.Write((byte) biff.Ident);
			// Version 1 stores the size as a short and any other version as an int, so readBIFF
			// must be given the same version.
			if (biffVer == 1)
			{
				writer.Write((short) biff.Size);
			}
			else
			{
				writer.Write(biff.Size);
			}
			if (biff.Size > 0)
			{
				biff._biffData.Position = 0L;
				biff._biffData.WriteTo(writer.BaseStream);
			}
			return ;
		}

	    /// <summary> 读取Biff数据 </summary>
		public static void  readBIFF(int ver, BIFF biff, JavaReader reader)
		{
			// Discards any previous payload first; a zero size then leaves the buffer null.
			biff.Reset();
            biff.Ident = reader.ReadByte();
		    if (ver == 1)
			{
                biff.Size = reader.ReadInt16();
			}
			else
			{
                biff.Size = reader.ReadInt32();
			}
			if (biff.Size > 0)
			{
				byte[] buff = readBlock(reader.BaseStream, biff.Size);
				biff._biffData = new MemoryStream(buff,false);
				biff._biffData.Position = 0L;
			}
			return ;
		}

        /// <summary>
        /// 完整写入biff数据
        /// </summary>					
        public void write(JavaWriter writer)
        {
            this.writeInfo(writer);

            // A block with no payload buffer writes only its header.
            if (_biffData != null)
            {
                _biffData.Position = 0L;
                _biffData.WriteTo(writer.BaseStream);
            }
        }

        private void writeInfo(JavaWriter writer)
        {
            // The header here is a short ident and an int size, unlike the one-byte ident used by
            // writeBIFF.
            writer.Write(this.Ident);// 2
		    this.Size = _biffData == null ? 0 : (int) _biffData.Length;
            writer.Write(this.Size);// 4
        }
		
        /// <summary>
        /// 读取Biff数据
        /// </summary>
        public void read(JavaReader reader)
        {
            this.Reset();
            readInfo(reader);

            // Unlike readBIFF, a zero size still yields an empty, non-null buffer.
            byte[] buff = readBlock(reader.BaseStream, this.Size);
            _biffData = new MemoryStream(buff, false);
            _biffData.Position = 0L;
        }

        private void readInfo(JavaReader reader)
        {
            this.Ident =  reader.ReadInt16();
            this.Size = reader.ReadInt32();
        }

        private static byte[] readBlock(System.IO.Stream stream, int size)
        {
            // Negative sizes, and sizes larger than what remains on a seekable stream, are
            // rejected before anything is allocated.
            if (size < 0 || (stream.CanSeek && size > stream.Length - stream.Position))
            {
                throw new InvalidDataException("biff数据长度无效");
            }
            MemoryStream data = new MemoryStream(Math.Min(size, 4096));
            byte[] chunk = new byte[4096];
            int remaining = size;
            // Read may return fewer bytes than asked, so this loops: size 10000 takes at least
            // three reads (4096, 4096, 1808), and a read returning 0 early means the data is
            // truncated.
            while (remaining > 0)
            {
                int n = stream.Read(chunk, 0, Math.Min(chunk.Length, remaining));
                if (n <= 0)
                {
                    throw new EndOfStreamException("biff数据不完整");
                }
                data.Write(chunk, 0, n);
                remaining -= n;
            }
            return data.ToArray();
        }
	}
}
