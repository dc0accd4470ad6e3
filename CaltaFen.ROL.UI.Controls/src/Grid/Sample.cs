/*
 * A constructor that walks through using the form-data wrappers: it takes the fixed area from a
 * FormData, gets a cell through an area and data-link id, and sets its Value and Title. It then
 * builds a second FormData over an empty dictionary and iterates its areas and each area's data
 * links.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
	/// <summary>
	/// 数据保存实例
	/// </summary>
	public class Sample
	{
		public Sample()
		{
			//FormData格式
			FormData jData = new FormData();

			//固定域数据
			FormDataFixed jFixd = (FormDataFixed)jData.Fixed;

			//往固定域中添加数据
			FormDataCell cell;
			FormDataFixedRegion area = (FormDataFixedRegion)jFixd["areaId1"];
			// Value and Title are set on the cell wrapper that the area's indexer returns.
			cell = area["dataLinkId1"];
			cell.Value = "value1";
			cell.Title = "title";

			//从json对象新建FormData
			Dictionary<string, object> json = new Dictionary<string, object>();
			// Builds FormData over a dictionary supplied by the caller, here an empty one.
			FormData jData2 = new FormData(json);

			//下面代码读取固定域里面的数据
			if (jData.HasFixed)
			{
				FormDataFixed fixd = (FormDataFixed)jData2.Fixed;
				foreach (string regionId in fixd.Areas)
				{
					//从JSON对象中得到FormDataFixedRegion对象
					FormDataFixedRegion region = (FormDataFixedRegion)fixd[regionId];
					foreach (string datalinkId in region.DataLinks)
					{
					}
				}
			}
		}
	}
}
