/*
 * Serializable legend settings added to the MSChartPanel properties: position, legend style, table
 * style and shadow color. The defaults put a table legend on the right with automatic table layout
 * and the shared transparent shadow.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 图例设置
    /// </summary>
    [System.Serializable]
    public class MSChartLegend : MSChartPanel
    {
        /// <summary>
        /// 图例的位置, None 为不显示图例
        /// </summary>
        public MSChartLegendPosition Position { get; set; }

        public LegendStyle Style { get; set; }

        public LegendTableStyle TableStyle { get; set; }

        public MSChartColor ShadowColor { get; set; }

        public MSChartLegend()
        {
            this.Position = MSChartLegendPosition.Right;
            this.Style = LegendStyle.Table;
            this.TableStyle = LegendTableStyle.Auto;
            this.ShadowColor = Consts.TransparentColor;
        }
    }
}
