/*
 * Splits text into a grid of items and reports each item through the OnDataItemLoaded event, along
 * with its column and row index. loadData reads the stream in chunks into m_Buffer and scans it
 * one character at a time. A quote mark switches a quoted state in which separators are ignored, a
 * column separator ends an item, and a row separator ends the last item of a row. Text between
 * separators is gathered in a StringBuilder. processDataItem then removes enclosing and doubled
 * quotes, trims spaces according to TrimLeft and TrimRight, and raises the event.
 */
using System;
using System.IO;
using System.Text;

namespace com.miletra.text
{
	/// <summary>
	/// 网格文本数据加载器
	/// </summary>
	/// <remarks>
	/// 加载含有网格文本数据的文件，用户可通过OnDataItemLoaded事件来接收
	/// 加载的每个数据项。
	/// </remarks>
	public class GridTextLoader
	{
		/// <summary>
		/// 栏分隔符
		/// </summary>
		/// <remarks>
		/// 默认为逗号。
		/// 由于效率原因，栏分隔符只支持单字符。
		/// 字符串可以取Length==1的子串。
		/// </remarks>
		public char ColSeperator
		{
			get {return m_ColSeperator;}
			set {m_ColSeperator = value;}
		}
		
		/// <summary>
		/// 数据项包围字符
		/// </summary>
		/// <remarks>
		/// 默认为双引号。
		/// <B>详见ColSeperator属性注解</B>。
		/// </remarks>
		public char ItemQuoteMark
		{
			get {	return m_ItemQuoteMark;	}
			set {m_ItemQuoteMark = value;}
		}

		/// <summary>
		/// 获取和设置行分隔符
		/// </summary>
		/// <remarks>
		/// 默认为换行和回车。
		/// 行分隔符可以设置为任意个字符，它们中任何一个出现都将截断文件中的行。
		/// <B>详见ColSeperator属性注解</B>。
		/// </remarks>
		public string RowSeperatorChars
		{
			get {return m_RowSeperatorChars;}
			set {m_RowSeperatorChars = value;}
		}

		private char m_ColSeperator = ',';
		/// <summary>
		/// Any of these can be changed between loads; a quote mark of zero turns quoted items off
		/// in both loadData and processDataItem.
		/// </summary>
		private char m_ItemQuoteMark = '"';
		private string m_RowSeperatorChars = "\n\r";

		/// <summary>
		/// 设置是否兼容FEC中导出的CSV文件格式。
		/// </summary>
		/// <remarks>
		/// FEC中导出的CSV文件由于项目内部含有分隔符（逗号），项目没有加双引号。
		/// 这样如果一个由两个子项组成的项目的第一个子项的最后字符是引号，就会与现有的格式规范冲突。
		/// 以默认的双引号为标识时，解释器会认为两个双引号之间的字符均为子项。
		/// 为了兼容此文件，本属性引入，默认为真。
		/// </remarks>
		public bool FECDataCompatible = true;

		public GridTextLoader()
		{
		}

		public GridTextLoader(char colSeperator, char itemQuoteMark, string rowSeperatorChars)
		{
			ColSeperator = colSeperator;
			ItemQuoteMark = itemQuoteMark;
			RowSeperatorChars = rowSeperatorChars;
		}

		public GridTextLoader(string colSeperator, string itemQuoteMark, string rowSeperatorChars)
		{
			// A null or empty argument sets the character to zero, which for the quote mark
			// disables quoting; strings longer than one character are rejected with IOException.
			if (colSeperator == null || colSeperator == String.Empty) ColSeperator = (char)0;
			else if (colSeperator.Length == 1) ColSeperator = colSeperator[0];
			else throw new IOException("由于效率原因,栏分隔符只支持单字符");
			if (itemQuoteMark == null || itemQuoteMark == String.Empty) ItemQuoteMark = (char)0;
			else if (itemQuoteMark.Length == 1) ItemQuoteMark = itemQuoteMark[0];
			else throw new IOException("由于效率原因,数据项标识符只支持单字符");
			RowSeperatorChars = rowSeperatorChars;
		}

		protected const int BUFFER_LENGTH = 4096;
		/// <summary>
		/// Shared by every call to loadData on this instance, so one instance must not load two
		/// streams at the same time.
		/// </summary>
		protected char[]        m_Buffer = new char[ BUFFER_LENGTH ];

		private DataItemLoadedEvent dl;
		/// <summary>
		/// 数据项加载事件
		/// </summary>
		/// <remarks>
		/// 详见相应的代理<code>DataItemLoadedEvent</code>
		/// <list type="listheader">
		///		<listheader>
		///			<value>注意:在事件里返回的字符串是经过加工的，是最终的</value>
		///		</listheader>
		/// </list>
		/// </remarks>
		public event DataItemLoadedEvent OnDataItemLoaded
		{
				// Both accessors lock the instance, so handlers can be added or removed from
				// several threads without one being lost.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add		{dl += value;}
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove{dl -= value;}
		}

		public void loadData(StreamReader textData)
		{
			StringBuilder itemBuffer = new StringBuilder(256);
			int colIndex = 0;
			int rowIndex = 0;

			bool quotedItem = false;
			// Stays true until a column separator or non-empty text is seen on the current row; a
			// row separator met while it is still true is skipped, so the \n after \r and blank
			// lines produce no row.
			bool subItemEmpty = true;

			int textRead = textData.Read(m_Buffer,0,GridTextLoader.BUFFER_LENGTH);
			while(textRead > 0)
			{
				int itemStart = 0;
				for(int bx=0;bx<textRead;bx++)
				{
					char c = m_Buffer[bx];
					if(m_ItemQuoteMark != 0 && c == m_ItemQuoteMark)
					{
						quotedItem = !quotedItem;
						// With FECDataCompatible set, a quote that would open a quoted item but is
						// directly followed by the column separator leaves the state unquoted, so
						// an unquoted item ending in a quote does not swallow the following
						// columns.
						if(quotedItem && FECDataCompatible)
						{
							if(bx + 1 < textRead)
							{
								if(m_Buffer[bx+1] == m_ColSeperator)
									quotedItem = false;
							}
							else
							{
								// At the end of a chunk the next character is still unread, so
								// Peek looks at it without consuming it.
								if(textData.Peek()== m_ColSeperator)
									quotedItem = false;
							}
						}
					}
					else if(!quotedItem)
					{
						if(c == m_ColSeperator)
						{
							subItemEmpty = false;
							// Characters from itemStart up to here are added after whatever
							// earlier chunks left in itemBuffer, so an item split across two reads
							// is rejoined.
							itemBuffer.Append(m_Buffer,itemStart,bx-itemStart);
							processDataItem(itemBuffer,colIndex,rowIndex);
							itemBuffer.Length = 0;
							colIndex ++;
							itemStart = bx + 1;
						}
						else if( m_RowSeperatorChars.IndexOf(c)>=0)
						{
							itemBuffer.Append(m_Buffer,itemStart,bx-itemStart);
							if(itemBuffer.Length>0)
								subItemEmpty = false;
							// For a,\r\n the comma set subItemEmpty to false, so the empty second
							// item is still reported at column 1 before the row advances.
							if(!subItemEmpty)
							{
								processDataItem(itemBuffer,colIndex,rowIndex);
								itemBuffer.Length = 0;
								rowIndex ++;
								colIndex = 0;
								subItemEmpty = true;
							}
							itemStart = bx + 1;
						}
					}
				}
				// Text after the last separator in this chunk is kept for the next read, together
				// with any separators that were inside quotes.
				if(itemStart < textRead)
				{
					itemBuffer.Append(m_Buffer,itemStart,textRead - itemStart);
					itemStart = textRead;
				}
				textRead = textData.Read(m_Buffer,0,GridTextLoader.BUFFER_LENGTH);
			}
			if(itemBuffer.Length>0)
				processDataItem(itemBuffer,colIndex,rowIndex);
		}

		public void loadDataThenClose(StreamReader textData)
		{
			try
			{
				loadData(textData);
			}
			finally
			{
				// Runs even when loadData or an event handler throws, so the reader is closed in
				// every case.
				textData.Close();
			}
		}

		private bool m_TrimLeft = true;
		public bool TrimLeft
		{
			get {return m_TrimLeft;}
			set {m_TrimLeft = value;}
		}

		private bool m_TrimRight = true;
		public bool TrimRight
		{
			get {return m_TrimRight;}
			set {m_TrimRight = value;}
		}


		protected virtual void processDataItem(StringBuilder itemBuffer,int colIndex,int rowIndex)
		{
			int start = 0,end = itemBuffer.Length;

			// Needs at least two characters so that a lone quote mark is not stripped as both the
			// opening and the closing quote.
			if(itemBuffer.Length >= 2 && m_ItemQuoteMark != 0)
			{
				if(itemBuffer[0] == m_ItemQuoteMark && itemBuffer[end-1] == m_ItemQuoteMark)
				{
					start ++;
					end --;
				}
				// Walks backwards from the second-to-last kept character and collapses each
				// doubled quote to one; for "a""b" the outer quotes are dropped, a""b becomes a"b
				// and end moves back by one.
				for(int i = end-2;i >= start;i --)
				{
					if(itemBuffer[i] == m_ItemQuoteMark)
					{
						if(itemBuffer[i+1] == m_ItemQuoteMark)
						{
							itemBuffer.Remove(i + 1,1);
							end --;
							i --;
						}
					}
				}
			}

			if(TrimLeft)
			{
				// Only the plain space character is trimmed, not tabs or full-width spaces.
				for(; start < end && itemBuffer[start] == ' '; start ++)
				{}
			}
			if(TrimRight)
			{
				// If the item was all spaces, start already equals end and this loop moves end
				// further down, which the end > start test below turns into an empty string.
				for(; end > 0 && itemBuffer[end-1] == ' '; end --)
				{}
			}

			string item = end > start ? itemBuffer.ToString(start,end - start) : String.Empty;
			// Column and row indexes count from zero.
			dl(this,colIndex,rowIndex,item);
		}

	}
}
