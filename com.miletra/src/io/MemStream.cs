/*
 * Keeps a growable byte store as a list of 1024-byte pages, with the logical length held in size.
 * The position is split into a page number and an offset inside that page. Reads and writes copy
 * page by page and roll to the next page when the offset reaches PAGE_SIZE. Writes append pages on
 * demand and raise size, while setSize grows or trims the page list and pulls the position back
 * within the new length.
 */
using System;
using System.Collections;
using System.IO;

namespace com.miletra.io
{
	
	
	public class MemStream:Stream
	{
		private const int PAGE_SIZE = 1024;
		private readonly System.Collections.IList pages;
		/// <summary>
		/// The absolute position is curPageNo * PAGE_SIZE + curPos, with curPos kept below
		/// PAGE_SIZE; for example, position 2050 is page 2, offset 2.
		/// </summary>
		private int curPageNo;
		private int curPos;
		/// <summary>
		/// Logical length; the last page can hold bytes beyond it.
		/// </summary>
		private long size;
		
		public MemStream()
		{
			pages = new System.Collections.ArrayList();
			size = 0;
			curPageNo = 0;
			curPos = 0;
		}
		
		/// <summary>
		/// Null means the position is past the last allocated page, which tells the writers to
		/// append one.
		/// </summary>
		private byte[] curPage()
		{
			if (curPageNo >= pages.Count)
			{
				return null;
			}
			return (byte[]) pages[curPageNo];
		}
		
		public override void  setSize(long newSize)
		{
			if (newSize < 0)
			{
				throw new StreamException("Stream Size error");
			}
			size = newSize;
			// The page count rounds up, so size 2049 needs 3 pages.
			int curPageCount = (int) ((size / PAGE_SIZE));
			if (size % PAGE_SIZE > 0)
			{
				curPageCount++;
			}
			if (curPageCount > pages.Count)
			{
				int tmp = curPageCount-pages.Count;
				for (int i = 0; i < tmp; i++)
				{
					pages.Add(new byte[PAGE_SIZE]);
				}
			}
			else
			{
				int tmp = pages.Count - curPageCount;
				for (int i = 0; i < tmp; i++)
				{
					pages.RemoveAt(pages.Count - 1);
				}
			}
			// If shrinking left the position past the end, it moves to the new end.
			if (curPageNo * PAGE_SIZE + curPos > size)
			{
				curPageNo = (int) (size / PAGE_SIZE);
				curPos = (int) (size % PAGE_SIZE);
			}
		}
		
		public override int read(byte[] buffer, int pos, int count)
		{
			if (pos < 0 || count < 0)
			{
				throw new StreamException("Stream read error");
			}
			if (count == 0 || pos >= buffer.Length)
			{
				return 0;
			}
			if (pos + count >= buffer.Length)
			{
				count = buffer.Length - pos;
			}
			// Then clamps to what remains before size, so a read at the end returns 0.
			if ((size - curPageNo * PAGE_SIZE - curPos) < count)
			{
				count = (int) (size - curPageNo * PAGE_SIZE - curPos);
			}
			int finishCount = 0;
			while (finishCount < count)
			{
				byte[] m_memory = curPage();
				int copyCount = count - finishCount;
				// A read that crosses a page is split: from offset 1000, 100 bytes are taken as 24
				// from this page, then 76 from the next.
				if (copyCount > (PAGE_SIZE - curPos))
				{
					copyCount = PAGE_SIZE - curPos;
				}
				Array.Copy(m_memory, curPos, buffer, pos, copyCount);
				pos += copyCount;
				finishCount += copyCount;
				curPos += copyCount;
				if (curPos == PAGE_SIZE)
				{
					curPageNo++;
					curPos = 0;
				}
			}
			return count;
		}
		
		public override byte read()
		{
			byte[] m_memory = curPage();
			if (m_memory != null && curPageNo * PAGE_SIZE + curPos < size)
			{
				byte b = m_memory[curPos];
				curPos++;
				if (curPos == PAGE_SIZE)
				{
					curPos = 0;
					curPageNo++;
				}
				return b;
			}
			else
			{
				throw new StreamException("Stream read error");
			}
		}
		
		public override int write(byte[] buffer, int pos, int count)
		{
			if (pos < 0 || count < 0)
			{
				throw new StreamException("Stream read error");
			}
			
			if (count == 0 || pos >= buffer.Length)
			{
				return 0;
			}
			if (pos + count >= buffer.Length)
			{
				count = buffer.Length - pos;
			}
			// The local curPos is the absolute offset and is used only to raise size; this.curPos
			// is the in-page offset.
			long curPos = Position;
			int finishCount = 0;
			while (finishCount < count)
			{
				byte[] m_memory = curPage();
				if (m_memory == null)
				{
					m_memory = new byte[PAGE_SIZE];
					pages.Add(m_memory);
				}
				int copyCount = PAGE_SIZE - this.curPos;
				if (copyCount > count - finishCount)
				{
					copyCount = count - finishCount;
				}
				Array.Copy(buffer, pos, m_memory, this.curPos, copyCount);
				finishCount += copyCount;
				curPos += copyCount;
				if (curPos > this.size)
				{
					this.size = curPos;
				}
				this.curPos += copyCount;
				pos += copyCount;
				if (this.curPos == PAGE_SIZE)
				{
					this.curPos = 0;
					this.curPageNo++;
				}
			}
			return count;
		}
		
		public override void  write(byte value)
		{
			byte[] m_memory = curPage();
			if (m_memory == null)
			{
				m_memory = new byte[PAGE_SIZE];
				pages.Add(m_memory);
			}
			m_memory[curPos] = value;
			curPos++;
			if (curPos >= PAGE_SIZE)
			{
				curPos = 0;
				curPageNo++;
			}
			// Size grows only when the byte lands past the old end; overwrites inside the stream
			// leave it unchanged.
			if (curPageNo * PAGE_SIZE + curPos > size)
			{
				size++;
			}
		}
		
		/// <summary>
		/// Origin 0 counts from the start and 1 from the current position; 2 counts from the end
		/// and needs an offset of zero or less. The target must be within 0..size and is returned.
		/// For example, with size 3000, seek(-1000, 2) gives 2000, which is page 1, offset 976.
		/// </summary>
		public override long seek(long offset, int origin)
		{
			long tmpoffset;
			switch (origin)
			{
				
				case 0: 
					if (offset < 0 || offset > size)
					{
						throw new StreamException("Stream seek error");
					}
					curPageNo = (int) (offset / PAGE_SIZE);
					curPos = (int) (offset % PAGE_SIZE);
					break;
				
				case 1: 
					tmpoffset = offset + curPageNo * PAGE_SIZE + curPos;
					if (tmpoffset < 0 || tmpoffset > size)
					{
						throw new StreamException("Stream seek error");
					}
					curPageNo = (int) (tmpoffset / PAGE_SIZE);
					curPos = (int) (tmpoffset % PAGE_SIZE);
					break;
				
				case 2: 
					if (offset > 0 || offset + size < 0)
					{
						throw new StreamException("Stream seek error");
					}
					tmpoffset = offset + size;
					curPageNo = (int) (tmpoffset / PAGE_SIZE);
					curPos = (int) (tmpoffset % PAGE_SIZE);
					break;
				}
			return (curPageNo * PAGE_SIZE + curPos);
		}
	}
}
