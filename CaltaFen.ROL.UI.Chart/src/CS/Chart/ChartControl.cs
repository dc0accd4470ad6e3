/*
 * Hosts one MSChart inside the plChart panel and rebuilds it whenever the user changes a setting.
 * A DynamicChartCreationLoad overload picks the setting and data source, builds and initialises
 * the chart, records its starting size in ChartWidth and ChartHeight, and copies the setting onto
 * the toolbar and context menu through ChartSettingsToUI. Each toolbar and context-menu handler
 * returns at once while _chartsetting is null. Otherwise it edits or replaces _chartsetting, often
 * through a ChartSet helper keyed by the clicked item's text, and then calls Updatechart, which
 * swaps in a new chart built from that setting and _dataresource. Reset clears the fields, so the
 * handlers do nothing until the next load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Chart.Window;
using System.Windows.Forms.DataVisualization.Charting;
using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace CaltaFen.ROL.CS.Chart
{
    public partial class ChartControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The chart currently shown in plChart. Updatechart and OnSetCharSetting replace it with a
        /// new object instead of changing it, so any reference held to an earlier chart no longer
        /// matches what is on screen.
        /// </summary>
        private MSChart _chart2;
        /// <summary>
        /// The setting object the handlers change in place. It is null before the first load and
        /// after Reset, and every handler checks it for null before doing anything.
        /// </summary>
        private MSChartSetting _chartsetting;
        /// <summary>
        /// Feeds every rebuilt chart; tsXtoY_Click replaces it with a TurningDataSource that wraps
        /// the previous value.
        /// </summary>
        private IChartDataResource _dataresource;
        /// <summary>
        /// ChartWidth and ChartHeight are the size read from the chart right after the load methods
        /// initialise it. The zoom buttons do not change them, and tsBacknormal_Click restores the
        /// setting to them.
        /// </summary>
        public int ChartWidth;
        public int ChartHeight;

        /// <summary>
        /// 工具栏是否可见
        /// </summary>
        public bool ToolStripVisible { set; get; }

        public ChartControl()
        {
            InitializeComponent();
            // The toolbar is shown by default. Judge reads this property only during a load and
            // when the menu toggle runs, so it must be set before DynamicChartCreationLoad to take
            // effect at startup.
            ToolStripVisible = true;
        }

        /// <summary>
        /// 工具栏是否显示
        /// </summary>
        private void Judge()
        {
            // Changing ToolStripVisible alone does not hide or show the toolbar; the strip only
            // follows the property when this line runs.
            菜单栏toolStrip.Visible = ToolStripVisible;
        }

        #region 加载方法
        /// <summary>
        /// 动态创建图表控件 3种重载
        /// </summary>
        public void DynamicChartCreationLoad()
        {
            // This overload starts a Column chart over PreviewDataSource.Instance and keeps
            // whatever size the new setting has.
            Judge();
            _chartsetting = new MSChartSetting(MSChartType.Column);
            _dataresource = PreviewDataSource.Instance;
            _chart2 = new MSChart(_chartsetting, _dataresource);
            // InitChart runs before Width and Height are read, so the recorded size is the one the
            // chart has after initialisation.
            _chart2.InitChart();
            ChartWidth = _chart2.Width;
            ChartHeight = _chart2.Height;
            plChart.Controls.Add(_chart2);
            // This call comes last because setting SelectedItem on the combo boxes raises their
            // SelectedIndexChanged handlers. By now _chartsetting is set, so a change in selection
            // there can run the matching ChartSet helper and rebuild the chart.
            ChartSettingsToUI(_chartsetting);
        }

        public void DynamicChartCreationLoad(MSChartSetting st, IChartDataResource dr)
        {
            Judge();
            // The caller's setting object is stored as it is, so the later handlers that change
            // Width, Height, LineTension and the rest change the caller's object too.
            _chartsetting = st;
            _dataresource = dr;
            _chart2 = new MSChart(st, dr);
            _chart2.InitChart();
            ChartWidth = _chart2.Width;
            ChartHeight = _chart2.Height;
            plChart.Controls.Add(_chart2);
            ChartSettingsToUI(_chartsetting);
        }

        public void DynamicChartCreationLoad(IChartDataResource dr)
        {
            Judge();
            _chartsetting = new MSChartSetting(MSChartType.Column);
            // This overload sizes the chart to the panel's current client area instead of the
            // setting's own size.
            _chartsetting.Height = plChart.Height;
            _chartsetting.Width = plChart.Width;
            _dataresource = dr;
            _chart2 = new MSChart(_chartsetting, _dataresource);
            _chart2.InitChart();
            ChartWidth = _chart2.Width;
            ChartHeight = _chart2.Height;
            plChart.Controls.Add(_chart2);
            ChartSettingsToUI(_chartsetting);
        }

        /// <summary>
        /// 用于清空
        /// </summary>
        public void Reset()
        {
            // Only the chart and the fields are cleared. ChartWidth, ChartHeight and the toolbar
            // selections keep their last values until the next load overwrites them.
            plChart.Controls.Remove(_chart2);
            _chartsetting = null;
            _dataresource = null;
            _chart2 = null;
        }

        #endregion


        #region 修改图源后图表刷新方法
        /// <summary>
        /// 工具栏中的编辑事件
        /// </summary>
        private void tsChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The combo box texts are the same strings as the 图表类型 context-menu items, so both
            // paths go through the same ChartSet.ChangeChart mapping.
            _chartsetting = ChartSet.ChangeChart(_chartsetting, tsChartType.SelectedItem.ToString());
            Updatechart(_chartsetting);
        }
        /// <summary>
        /// 图表刷新
        /// </summary>
        /// <param name="set"></param>
        public void Updatechart(MSChartSetting set)
        {
            // Removes the old chart, builds a new one from the given setting and the current data
            // source, adds it, and only then initialises it. The toolbar and menu are not resynced
            // here; that happens only in the load methods and OnSetCharSetting.
            plChart.Controls.Remove(_chart2);
            _chart2 = new MSChart(set, _dataresource);
            plChart.Controls.Add(_chart2);
            _chart2.InitChart();
        }

        #endregion


        #region 保存图片、放大、还原、缩小、X转置Y
        /// <summary>
        /// 另存为图片
        /// </summary>
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            var sfd = new SaveFileDialog();
            // The suggested file name is the text of the chart's first title, so the chart needs
            // at least one title.
            sfd.FileName = _chart2.Titles[0].Text;
            sfd.Filter = "Jpeg|*.jpeg|Png|*.png|Bmp|*.bmp|Gif|*.gif|Tiff|*.tiff";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                var formats = new[] { ChartImageFormat.Jpeg, ChartImageFormat.Png, ChartImageFormat.Bmp, ChartImageFormat.Gif, ChartImageFormat.Tiff };
                // FilterIndex counts from 1 in the order of the filter string. For example,
                // choosing "Png" gives FilterIndex 2, so index is 1 and formats[1] is Png. Any
                // index outside the array falls back to Jpeg.
                var index = sfd.FilterIndex - 1;
                _chart2.SaveImage(sfd.FileName, index >= 0 && index < formats.Length ? formats[index] : ChartImageFormat.Jpeg);
            }
        }

        private void tsBigger_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Width and height grow by a quarter and are truncated to int; 600×400 becomes
            // 750×500.
            _chartsetting.Width = (int)(_chartsetting.Width * 1.25f);
            _chartsetting.Height = (int)(_chartsetting.Height * 1.25f);
            Updatechart(_chartsetting);
        }

        private void ts3D_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The button's BackColor holds the toggle state: LightSalmon means 3D is on. Turning
            // it off copies toolStripLabel1's colour back to the button.
            if (ts3D.BackColor != Color.LightSalmon)
            {
                ts3D.BackColor = Color.LightSalmon;
                _chartsetting.Area.Enable3D = true;
            }
            else
            {
                ts3D.BackColor = toolStripLabel1.BackColor;
                _chartsetting.Area.Enable3D = false;
            }
            Updatechart(_chartsetting);
        }

        private void tsSmaller_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Shrinking to 0.8 reverses one 1.25 step only when the numbers divide exactly. With
            // 333, 333×1.25 = 416.25 becomes 416, and then 416×0.8 = 332.8 becomes 332.
            // tsBacknormal_Click restores the exact starting size.
            _chartsetting.Width = (int)(_chartsetting.Width * 0.8f);
            _chartsetting.Height = (int)(_chartsetting.Height * 0.8f);
            Updatechart(_chartsetting);
        }

        private void tsLegend_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            _chartsetting = ChartSet.Legendset(_chartsetting, tsLegend.SelectedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void tsBacknormal_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Puts back the size recorded at load time, regardless of how many zoom steps came
            // before.
            _chartsetting.Width = ChartWidth;
            _chartsetting.Height = ChartHeight;
            Updatechart(_chartsetting);
        }

        private void tsXtoY_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Both branches wrap the current data source in a further TurningDataSource and
            // rebuild the chart. Tag only alternates between null and PreviewDataSource.Instance
            // as a marker.
            if (Tag == null)
            {
                _dataresource = new TurningDataSource(_dataresource);
                Updatechart(_chartsetting);
                Tag = PreviewDataSource.Instance;
            }
            else
            {
                _dataresource = new TurningDataSource(_dataresource);
                Updatechart(_chartsetting);
                Tag = null;
            }
        }

        private void tsValue_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Same BackColor toggle as ts3D_Click, here applied to DataItem.ShowValue.
            if (tsValue.BackColor != Color.LightSalmon)
            {
                tsValue.BackColor = Color.LightSalmon;
                _chartsetting.DataItem.ShowValue = true;
            }
            else
            {
                tsValue.BackColor = toolStripLabel1.BackColor;
                _chartsetting.DataItem.ShowValue = false;
            }
            Updatechart(_chartsetting);
        }

        #endregion


        #region 变形图左键菜单来修改设置
        private void 图表类型ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ClickedItem.ToString() gives the menu item's text, such as "饼形图", which is the same
            // text the toolbar chart-type combo passes in.
            _chartsetting = ChartSet.ChangeChart(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        /// <summary>
        /// 将图标样式设置显示在UI选项上
        /// </summary>
        /// <param name="st"></param>
        public void ChartSettingsToUI(MSChartSetting st)
        {
            // The switch uses the enum name. Column and Bar show the stack combo and the
            // width/style/cluster menu (图表选项ToolStripMenuItem). Pie shows the tension combo and
            // the radius/arrangement menu (…Item2). Line and Range show the tension combo and the
            // curve-tension menu (…Item1). Area shows the stack combo and the curve-tension menu.
            // Point, Radar and Polar hide all of these. A chart type not listed here leaves the
            // controls as they were.
            switch (st.Main.ChartType.ToString())
            {
                case "Column":
                    tsChartType.SelectedItem = "直方图";
                    tsStack.Visible = true;
                    tsStacklb.Visible = true;
                    tsDoughnutRadiuslb.Visible = false;//拉力
                    tsDoughnutRadius.Visible = false;
                    图表选项ToolStripMenuItem.Visible = true;
                    图表选项ToolStripMenuItem1.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Bar":
                    tsChartType.SelectedItem = "条形图";
                    tsStack.Visible = true;
                    tsStacklb.Visible = true;
                    tsDoughnutRadiuslb.Visible = false;
                    tsDoughnutRadius.Visible = false;
                    图表选项ToolStripMenuItem.Visible = true;
                    图表选项ToolStripMenuItem1.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Pie":
                    tsChartType.SelectedItem = "饼形图";
                    tsStacklb.Visible = false;
                    tsStack.Visible = false;
                    tsDoughnutRadius.Visible = true;
                    tsDoughnutRadiuslb.Visible = true;
                    图表选项ToolStripMenuItem2.Visible = true;
                    图表选项ToolStripMenuItem1.Visible = false;
                    图表选项ToolStripMenuItem.Visible = false;
                    break;
                case "Line":
                    tsChartType.SelectedItem = "线形图";
                    tsStacklb.Visible = false;
                    tsStack.Visible = false;
                    tsDoughnutRadius.Visible = true;
                    tsDoughnutRadiuslb.Visible = true;
                    图表选项ToolStripMenuItem1.Visible = true;
                    图表选项ToolStripMenuItem.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Area":
                    tsChartType.SelectedItem = "面积图";
                    tsStack.Visible = true;
                    tsStacklb.Visible = true;
                    tsDoughnutRadiuslb.Visible = false;
                    tsDoughnutRadius.Visible = false;
                    图表选项ToolStripMenuItem1.Visible = true;
                    图表选项ToolStripMenuItem.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Point":
                    tsChartType.SelectedItem = "点阵图";
                    tsStacklb.Visible = false;
                    tsStack.Visible = false;
                    tsDoughnutRadiuslb.Visible = false;
                    tsDoughnutRadius.Visible = false;
                    图表选项ToolStripMenuItem.Visible = false;
                    图表选项ToolStripMenuItem1.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Range":
                    tsChartType.SelectedItem = "区域图";
                    tsStacklb.Visible = false;
                    tsStack.Visible = false;
                    tsDoughnutRadius.Visible = true;
                    tsDoughnutRadiuslb.Visible = true;
                    图表选项ToolStripMenuItem1.Visible = true;
                    图表选项ToolStripMenuItem.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Radar":
                    tsChartType.SelectedItem = "雷达图";
                    tsStacklb.Visible = false;
                    tsStack.Visible = false;
                    tsDoughnutRadiuslb.Visible = false;
                    tsDoughnutRadius.Visible = false;
                    图表选项ToolStripMenuItem.Visible = false;
                    图表选项ToolStripMenuItem1.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
                case "Polar":
                    tsChartType.SelectedItem = "极地图";
                    tsStacklb.Visible = false;
                    tsStack.Visible = false;
                    tsDoughnutRadiuslb.Visible = false;
                    tsDoughnutRadius.Visible = false;
                    图表选项ToolStripMenuItem.Visible = false;
                    图表选项ToolStripMenuItem1.Visible = false;
                    图表选项ToolStripMenuItem2.Visible = false;
                    break;
            }
            // The legend position is mapped to the same texts the tsLegend combo holds; a position
            // not listed leaves the combo unchanged.
            switch (st.Legend.Position.ToString())
            {
                case "Top":
                    tsLegend.SelectedItem = "上边";
                    break;
                case "Bottom":
                    tsLegend.SelectedItem = "下边";
                    break;
                case "Right":
                    tsLegend.SelectedItem = "右边";
                    break;
                case "Left":
                    tsLegend.SelectedItem = "左边";
                    break;
                case "None":
                    tsLegend.SelectedItem = "不显示";
                    break;
            }
            // The 3D and show-value buttons use the same LightSalmon convention as their click
            // handlers, so the next click turns the option the other way.
            if (st.Area.Enable3D)
            {
                ts3D.BackColor = Color.LightSalmon;
            }
            else
            {
                ts3D.BackColor = toolStripLabel1.BackColor;
            }
            if (st.DataItem.ShowValue)
            {
                tsValue.BackColor = Color.LightSalmon;
            }
            else
            {
                tsValue.BackColor = toolStripLabel1.BackColor;
            }
            // The stack type is mapped to the texts that ChartSet.Stack receives back from
            // toolStripComboBox2_SelectedIndexChanged.
            switch (st.Main.StackedType)
            {
                case StackedType.Stacked:
                    tsStack.SelectedItem = "叠加";
                    break;
                case StackedType.Stacked100:
                    tsStack.SelectedItem = "叠加100%";
                    break;
                case StackedType.None:
                    tsStack.SelectedItem = "不叠加";
                    break;
            }

            // The combo box is selected by the text of the double, so a tension of 0.4 matches the
            // item "0.4". The match works only when that text equals one of the five items.
            tsDoughnutRadius.SelectedItem = st.Main.LineTension.ToString();
        }

        /// <summary>
        /// 堆积类型选择
        /// </summary>
        private void toolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            _chartsetting = ChartSet.Stack(_chartsetting, tsStack.SelectedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void tsDoughnutRadius_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // This combo box's text is converted to a double and written to Main.LineTension, the
            // same property the 曲线拉力 menu sets.
            _chartsetting.Main.LineTension = Convert.ToDouble(tsDoughnutRadius.SelectedItem);
            Updatechart(_chartsetting);
        }

        #endregion


        #region 菜单栏的高级按钮修改设置
        /// <summary>
        /// 点击菜单栏高级按钮
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The dialog gets the setting the shown chart was built with and reports edits back
            // through OnSetCharSetting. ShowDialog blocks until it closes.
            var advance = new AdvanceForm(_chart2.chartSetting);
            advance.OnSetChartSetting = OnSetCharSetting;
            advance.ShowDialog();
        }

        /// <summary>
        /// 点击其他选项调用的方法
        /// </summary>
        /// <param name="setting"></param>
        /// <returns></returns>
        private bool OnSetCharSetting(MSChartSetting setting, out string errStr)
        {
            // Always reports success with an empty error string. It rebuilds the chart from the
            // dialog's setting, initialising it before adding it to the panel, and then resyncs
            // the toolbar from that chart's setting.
            errStr = "";
            plChart.Controls.Remove(_chart2);
            _chart2 = new MSChart(setting, _dataresource);
            _chart2.InitChart();
            plChart.Controls.Add(_chart2);
            ChartSettingsToUI(_chart2.chartSetting);
            return true;
        }

        #endregion

        #region 图表右键菜单编辑事件处理
        private void 调色板ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.ColorSet receives the palette name shown on the item, for example "Berry".
            _chartsetting = ChartSet.ColorSet(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        
        private void 调整大小ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Unlike the zoom buttons, this goes through ChartSet.Size with item texts such as
            // "放大50%" or "缩小20%". ChartWidth and ChartHeight are not touched, so 还原 still returns
            // to the size recorded at load time.
            _chartsetting = ChartSet.Size(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        

        private void 隐藏标题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Flips the title's visibility and sets the menu text to the action the next click
            // will perform.
            if (_chartsetting.Title.Visible)
            {
                _chartsetting.Title.Visible = false;
                隐藏标题ToolStripMenuItem.Text = "显示标题";
            }
            else
            {
                _chartsetting.Title.Visible = true;
                隐藏标题ToolStripMenuItem.Text = "隐藏标题";
            }
            Updatechart(_chartsetting);
        }

        

        private void 位置ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Shares ChartSet.Legendset with the toolbar legend combo, because the menu items use
            // the same texts ("上边", "不显示", …).
            _chartsetting = ChartSet.Legendset(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 排列方式ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.Legendset1 receives the legend layout texts 垂直排列, 水平排列 and 表格排列.
            _chartsetting = ChartSet.Legendset1(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 主背景色ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The item text is a "#RRGGBB" string, which ChartSet.BackColor receives unchanged.
            // BackSecondaryColor below works the same way.
            _chartsetting = ChartSet.BackColor(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 次背景色ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            _chartsetting = ChartSet.BackSecondaryColor(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 填充类型ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.BackGradientStyle receives the Chinese gradient name shown on the item,
            // such as "左右" or "中心".
            _chartsetting = ChartSet.BackGradientStyle(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 影线ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.BackHatchStyle receives the hatch name, which is "无" or a name such as
            // "Cross".
            _chartsetting = ChartSet.BackHatchStyle(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 标签分隔符ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.LevelSplit receives the whole item text, including the bracketed separator,
            // for example "逗号(,)".
            _chartsetting = ChartSet.LevelSplit(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 隐藏数据标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Toggles the same DataItem.ShowValue flag as the tsValue button, then rebuilds.
            if (_chartsetting.DataItem.ShowValue)
            {
                _chartsetting.DataItem.ShowValue = false;
            }
            else
            {
                _chartsetting.DataItem.ShowValue = true;
            }
            Updatechart(_chartsetting);
        }

        private void 三维显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Toggles the same Area.Enable3D flag as the ts3D button.
            if (_chartsetting.Area.Enable3D)
            {
                _chartsetting.Area.Enable3D = false;
            }
            else
            {
                _chartsetting.Area.Enable3D = true;
            }
            Updatechart(_chartsetting);
        }

        private void 项宽度ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The item texts run from "0.2" to "1" and are converted to a double for
            // BarAndColumn.PointWidth.
            _chartsetting.BarAndColumn.PointWidth =Convert.ToDouble(e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 项样式ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.DrawingStyle receives "圆柱体" or "立方体".
            _chartsetting = ChartSet.DrawingStyle(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 簇柱排列ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // Flips Area.IsClustered on each click; this menu item carries no check mark of its
            // own.
            if (_chartsetting.Area.IsClustered)
            {
                _chartsetting.Area.IsClustered = false;
            }
            else
            {
                _chartsetting.Area.IsClustered = true;
            }
            Updatechart(_chartsetting);
        }


        private void 曲线拉力ToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The item texts run from "0" to "1" and are converted to a double for
            // Main.LineTension.
            _chartsetting.Main.LineTension =Convert.ToDouble(e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 半径比例toolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // The item texts are whole numbers from "10" to "100", so Convert.ToInt32 accepts
            // them; the value goes to PieAndDoughnut.CollectedThreshold.
            _chartsetting.PieAndDoughnut.CollectedThreshold=Convert.ToInt32(e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        private void 排列方式toolStripMenuItem1_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (_chartsetting == null)
            {
                return;
            }
            // ChartSet.Layout receives "网格", "层叠" or "台阶".
            _chartsetting = ChartSet.Layout(_chartsetting, e.ClickedItem.ToString());
            Updatechart(_chartsetting);
        }

        #endregion

        private void 工具栏可见ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This check also applies here, even though the toggle only affects the toolbar, so
            // the menu does nothing until a chart has been loaded.
            if (_chartsetting == null)
            {
                return;
            }
            // The menu text names the action the next click performs. Judge then applies the new
            // value to the strip.
            if (ToolStripVisible)
            {
                ToolStripVisible = false;
                工具栏可见ToolStripMenuItem.Text = "工具栏可见";
            }
            else
            {
                ToolStripVisible = true;
                工具栏可见ToolStripMenuItem.Text = "工具栏隐藏";

            }
            Judge();
        }
    }
}
