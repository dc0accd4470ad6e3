/*
 * Extends the table HTML generator so each grid cell's td attribute table also carries input
 * settings. The base generator fills the shared attributes first, then this override adds or
 * replaces the original value, a read-only flag, an input mode, a data type code, a
 * thousand-separator flag and the indent.
 */
using System.Web;
using System.Collections;

using com.miletra.grid;

namespace com.miletra.GridOne
{
	/// <summary>
	/// grid的输入html table生成器
	/// </summary>
	public class InputTableHTMLGenerator:TableHTMLGenerator
	{
		/// <summary>
		/// 构造方法
		/// </summary>
		public InputTableHTMLGenerator() : this(null, null)
		{
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="gridData">对应的表格数据对象，GridData对象</param>
		public InputTableHTMLGenerator(GridData gridData) : this(gridData, null)
		{
		}

		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="gridData">对应的表格数据对象，GridData对象</param>
		/// <param name="request">当前Http请求request对象</param>
		public InputTableHTMLGenerator(GridData gridData, System.Web.HttpRequest request) : base(gridData, request)
		{
		}

		/// <summary>
		/// 得到单元格td标签属性
		/// </summary>
		/// <param name="cell">对应的单元格数据对象，GridCell对象</param>
		/// <param name="cellProps">存放批量属性的HashTable对象</param>
		public override void getCellTDProperties(GridCell cell, Hashtable cellProps)
		{
			// The base attributes go in first, so any key set below replaces the base value for
			// that key.
			base.getCellTDProperties(cell, cellProps);
      
			//存放真实值
      if (cell.CellData!=null&&cell.DataType!=CellDataType.MULTISELECT&&cell.DataType!=CellDataType.MULTISELECT_RELATATION)
			{
				// Multiselect cells never get their raw value stored here.
				cellProps["oV"] = cell.CellData;
      }
     
			//是单元格只读
			int dataType = cell.DataType;
			bool canInput = cell.CanInput;
			bool readOnly = cell.ReadOnly;
			bool canWrite = cell.CanWrite;
			bool canModify = cell.CanModify;
			// Any one of these four flags denying edits is enough to mark the cell read-only.
			if (!canInput || readOnly || !canWrite || !canModify)
			{
				cellProps["rOC"] = "1";
			}

			// These kinds of cells are read-only whatever their edit flags say.
			if (cell.DataType == CellDataType.CALCULATE || cell.BackStyle == BackPattern.GRAYSHADE || cell.DataType == CellDataType.MULTISELECT || cell.DataType == CellDataType.MULTISELECT_RELATATION)
			{
				cellProps["rOC"] = "1";
			}

			//如果单元格为日期格式
			if (dataType == CellDataType.DATETIME)
			{
				cellProps["iM"] = "5";
			}
			else if (dataType == CellDataType.DATAMONTH)
			{
				cellProps["iM"] = "4";
				cellProps["dF"] = "testdiv";
				// From here on, later checks see 1 instead of the month type, so "dT" becomes "1".
				dataType = 1;
			}
			else if (dataType == CellDataType.DATAPERIOD)
			{
				cellProps["iM"] = "3";
				cellProps["sD"] = "1@1;2@2;3@3;4@4;";
				dataType = 1;
			}
			else
			{
				cellProps["iM"] = "1";
			}

			//如果单元格为数值格式，把千分符也返回下
			if ((dataType == CellDataType.INTEGER || dataType == CellDataType.FLOAT) && this.ShowThousandMark)
			{
				cellProps["ths"] = "1";
			}

			//单元格的数据类型
			if (dataType == 0)
			{
				// A type of 0 is reported as "1", the same code that month and period cells get.
				cellProps["dT"] = "1";
			}
			else
			{
				cellProps["dT"] = "" + dataType;
			}
          
			//单元格数据缩进
			if(cell.Indent!=0)
			{
				// The indent is written only when it is nonzero, so cells without an indent get no
				// "sj" key.
				cellProps["sj"] = "" + cell.Indent;
			}
		}        
	}
}
