/*
 * Declares chart state bound to WebChartProvider: a write-only ReLoad flag, a read-write preview
 * flag, a data key and the ChartSetting.
 */
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Common;
using CaltaFen.ROL.UI.Model.Types;
using CaltaFen.ROL.UI.Controls.Actions;

namespace CaltaFen.ROL.UI.Controls
{
    [ModelProvider(typeof(WebChartProvider))]
    public interface IWebChartProvider
    {
        bool ReLoad { set; }

        bool IsPreview { get; set; }

        string DataKey { get; set; }

        ChartSetting ChartSetting { get; set; }
    }
}
