/*
 * Holds page print settings, each starting at -1, and writes them as a series of BIFF records. The
 * series is a header record holding the text "BIFF" and the value 2, then one record for each
 * setting marked by a BIFF_Print_ constant, then a closing record with ident 127.
 */
using JavaReader = com.miletra.io.JavaReader;
using JavaWriter = com.miletra.io.JavaWriter;
using BIFF = com.miletra.grid.BIFF;

namespace com.miletra.grid
{
	public class PrintOptions
	{
		/// <summary>
		/// -1 is the starting value of every setting, and saveToStream writes it unchanged if it
		/// was never set.
		/// </summary>
		private int zoom = - 1;
		
		public const byte BIFF_Print_Zoom = 10;
		public const byte BIFF_Print_Mode = 11;
		public const byte BIFF_Print_PageRows = 12;
		public const byte BIFF_Print_PageCols = 13;
		public const byte BIFF_Print_Orientation = 14;
		private int orientation = - 1;
		private int mode = - 1;
		private int pageRows = - 1;
		private int pageCols = - 1;
		public int Orientation
		{
			get
			{
				return orientation;
			}
			
			set
			{
				this.orientation = value;
			}
			
		}
		public int Zoom
		{
			get
			{
				return zoom;
			}
			
			set
			{
				this.zoom = value;
			}
			
		}
		public int Mode
		{
			get
			{
				return mode;
			}
			
			set
			{
				this.mode = value;
			}
			
		}
		public int PageRows
		{
			get
			{
				return pageRows;
			}
			
			set
			{
				this.pageRows = value;
			}
			
		}
		public int PageCols
		{
			get
			{
				return pageCols;
			}
			
			set
			{
				this.pageCols = value;
			}
			
		}
		
		public void  saveToStream(JavaWriter writer)
		{
			// One BIFF buffer is reused for every record: each record gets a new Ident and payload
			// after Reset and is then passed to writeBIFF.
			BIFF writerBIFF = new BIFF();
			writerBIFF.Ident = 0;
			writerBIFF.Writer.WriteStringData("BIFF");
			writerBIFF.Writer.Write(2);
			
			// The header uses 1 as the first writeBIFF argument, while every later record uses 2.
			BIFF.writeBIFF(1, writerBIFF, writer);
			
			//-- 缩放 - 10
			writerBIFF.Reset();
			// Each setting record holds one int under its ident, and the records go in ident order
			// from 10 to 14.
			writerBIFF.Ident = BIFF_Print_Zoom;
			writerBIFF.Writer.Write(zoom);
			BIFF.writeBIFF(2, writerBIFF, writer);
			
			//-- 打印模式 - 11
			writerBIFF.Reset();
			writerBIFF.Ident = BIFF_Print_Mode;
			writerBIFF.Writer.Write(mode);
			BIFF.writeBIFF(2, writerBIFF, writer);
			
			//-- 打印行 - 12
			writerBIFF.Reset();
			writerBIFF.Ident = BIFF_Print_PageRows;
			writerBIFF.Writer.Write(pageRows);
			BIFF.writeBIFF(2, writerBIFF, writer);
			
			//-- 打印列 - 13
			writerBIFF.Reset();
			writerBIFF.Ident = BIFF_Print_PageCols;
			writerBIFF.Writer.Write(pageCols);
			BIFF.writeBIFF(2, writerBIFF, writer);
			
			//-- 打印方向 - 14
			writerBIFF.Reset();
			writerBIFF.Ident = BIFF_Print_Orientation;
			writerBIFF.Writer.Write(orientation);
			BIFF.writeBIFF(2, writerBIFF, writer);
			
			// The last record has ident 127 and no payload, and ends the series.
			writerBIFF.Reset();
			writerBIFF.Ident = 127;
			BIFF.writeBIFF(2, writerBIFF, writer);
		}
		
		public void  loadFromStream(JavaReader reader)
		{
		}
	}
}
