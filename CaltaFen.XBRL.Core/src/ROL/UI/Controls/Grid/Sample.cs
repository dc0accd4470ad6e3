/*
 * Shows FormData being built in memory through chained indexers down to a cell, then FormData
 * wrapped around an existing dictionary and read by walking its areas and each area's data link
 * ids.
 */
using System.Collections.Generic;

namespace CaltaFen.ROL.UI.Controls.Grid
{
    public class Sample
    {
        public Sample()
        {
            FormData fromData = new FormData();
            FormDataFixed fixedData = (FormDataFixed)fromData.Fixed;
            FormDataFixedRegion fixedRegion = (FormDataFixedRegion)fixedData["areaId1"];
            FormDataCell cell = fixedRegion["dataLinkId1"];
            cell.Value = "value1";
            cell.Title = "title";

            Dictionary<string, object> jsonObject = new Dictionary<string, object>();
            // Wraps an existing dictionary instead of starting from a new one.
            FormData formData = new FormData(jsonObject);

            if (fromData.HasFixed)
            {
                FormDataFixed readFixedData = (FormDataFixed)formData.Fixed;
                foreach (string key in readFixedData.Areas)
                {
                    FormDataFixedRegion readFixedRegion = (FormDataFixedRegion)readFixedData[key];
                    foreach (string dataLinkId in readFixedRegion.DataLinks)
                    {

                    }
                }
            }
        }
    }
}
