/*
 * Runs a modal dialog that edits an MSChartSetting. The constructor copies the settings into the
 * controls, and the user edits them across three tabs. OK checks the numeric text boxes, writes
 * the controls back with ControlToChartSettings, then hands the result to the OnSetChartSetting
 * callback before closing. Chart types, enum names and their Chinese list texts are matched as
 * strings in both directions, so each loading switch has a twin on the writing side that must stay
 * in step. Palette, separator, title font, shadow colour and the four axes are written to
 * chartsettings as soon as they change, not on OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Chart.Window.Settings;
using System.Windows.Forms.DataVisualization.Charting;

namespace CaltaFen.ROL.CS.Chart
{
    public partial class AdvanceForm : System.Windows.Forms.Form
    {
        #region Events
        /// <summary>
        /// Optional check run on OK after the controls have been written back. It receives the
        /// settings and returns false with a message to keep the dialog open. When null, OK closes
        /// without any check.
        /// </summary>
        public OnSetCharSetting OnSetChartSetting;
        #endregion

        #region Properties and Fields
        /// <summary>
        /// The settings object the dialog reads and writes. Several handlers replace it with
        /// whatever a ChartSet helper returns, so code must read the field itself rather than a
        /// reference taken earlier.
        /// </summary>
        private MSChartSetting chartsettings;
        #endregion

        #region Ctor and Init

        /// <summary>
        /// Builds the controls only. chartsettings stays null and no values are loaded, so the
        /// handlers that use the field depend on the other constructor.
        /// </summary>
        protected AdvanceForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Constructors
        public AdvanceForm(MSChartSetting chartsettings)
        {
            InitializeComponent();
            // The field must be set before ChartSettingsToControl runs. Selecting list items there
            // raises the SelectedIndexChanged handlers wired in InitializeComponent, and those
            // handlers read and reassign chartsettings.
            this.chartsettings = chartsettings;
            ChartSettingsToControl(chartsettings);


        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies each setting into its control, mostly by matching an enum name or a number's
        /// ToString text against a list item. For example, a PointWidth of 0.8 gives "0.8", which
        /// is an entry of cbPointWidth. A value that hits no case of a switch leaves that control
        /// untouched.
        /// </summary>
        public void ChartSettingsToControl(MSChartSetting chartsettings)
        {
            tbWidth.Text = chartsettings.Width.ToString();
            tbHeight.Text = chartsettings.Height.ToString();
            // When this changes the selection, cbChartType_SelectedIndexChanged also fires and
            // calls the same Gb*Config, so the type group may be configured twice with the same
            // settings.
            switch (chartsettings.Main.ChartType.ToString())
            {
                case "Column":
                    cbChartType.SelectedItem = "直方图";
                    Gb1Config(chartsettings);
                    break;
                case "Bar":
                    cbChartType.SelectedItem = "条形图";
                    Gb1Config(chartsettings);
                    break;
                case "Pie":
                    cbChartType.SelectedItem = "饼形图";
                    Gb3Config(chartsettings);
                    break;
                case "Line":
                    cbChartType.SelectedItem = "线形图";
                    Gb2Config(chartsettings);
                    break;
                case "Area":
                    cbChartType.SelectedItem = "面积图";
                    Gb5Config(chartsettings);
                    break;
                case "Point":
                    cbChartType.SelectedItem = "点阵图";
                    Gb2Config(chartsettings);
                    break;
                case "Range":
                    cbChartType.SelectedItem = "区域图";
                    Gb2Config(chartsettings);
                    break;
                case "Radar":
                    cbChartType.SelectedItem = "雷达图";
                    Gb4Config(chartsettings);
                    break;
                case "Polar":
                    cbChartType.SelectedItem = "极地图";
                    Gb4Config(chartsettings);
                    break;

            }
            // Maps the legend position enum name to the list text, e.g. Right becomes "右侧".
            // ControlToChartSettings hands that text back to ChartSet.Legendset.
            switch (chartsettings.Legend.Position.ToString())
            {
                case "Top":
                    cbLegendPosition.SelectedItem = "顶部";
                    break;
                case "Bottom":
                    cbLegendPosition.SelectedItem = "底部";
                    break;
                case "Right":
                    cbLegendPosition.SelectedItem = "右侧";
                    break;
                case "Left":
                    cbLegendPosition.SelectedItem = "左侧";
                    break;
                case "None":
                    cbLegendPosition.SelectedItem = "不设置";
                    break;

            }

            chb3D.Checked = chartsettings.Area.Enable3D;
            chbShowvalue.Checked = chartsettings.DataItem.ShowValue;
            chbTitle.Checked = chartsettings.Title.Visible;

            // Assigning cbColor.SelectedItem raises cbColor_SelectedIndexChanged, which passes the
            // chosen name back through ChartSet.ColorSet and stores its result in chartsettings.
            ChartColorPalette color = chartsettings.Main.Palette;
            switch (color)
            {
                case ChartColorPalette.None:
                    cbColor.SelectedItem = "None";
                    break;
                case ChartColorPalette.Bright:
                    cbColor.SelectedItem = "Bright";
                    break;
                case ChartColorPalette.BrightPastel:
                    cbColor.SelectedItem = "BrightPastel";
                    break;
                case ChartColorPalette.Chocolate:
                    cbColor.SelectedItem = "Chocolate";
                    break;
                case ChartColorPalette.EarthTones:
                    cbColor.SelectedItem = "EarthTones";
                    break;
                case ChartColorPalette.Excel:
                    cbColor.SelectedItem = "Excel";
                    break;
                case ChartColorPalette.Fire:
                    cbColor.SelectedItem = "Fire";
                    break;
                case ChartColorPalette.Grayscale:
                    cbColor.SelectedItem = "Grayscale";
                    break;
                case ChartColorPalette.Light:
                    cbColor.SelectedItem = "Light";
                    break;
                case ChartColorPalette.Pastel:
                    cbColor.SelectedItem = "Pastel";
                    break;
                case ChartColorPalette.SeaGreen:
                    cbColor.SelectedItem = "SeaGreen";
                    break;
                case ChartColorPalette.SemiTransparent:
                    cbColor.SelectedItem = "SemiTransparent";
                    break;
            }


            // Legend layout: Row, Column and Table go to their list texts, which
            // ChartSet.Legendset1 turns back into a style on OK.
            switch (chartsettings.Legend.Style)
            {
                case LegendStyle.Row:
                    cbLegendStyle.SelectedItem = "行";
                    break;
                case LegendStyle.Column:
                    cbLegendStyle.SelectedItem = "列";
                    break;
                case LegendStyle.Table:
                    cbLegendStyle.SelectedItem = "表格";
                    break;
            }
            // Numeric area values become list text through ToString, so only values present in a
            // list can be selected, e.g. a RotateX of 30 selects "30".
            cbAreashadowoffset.SelectedItem = chartsettings.Area.ShadowOffset.ToString();

            tbPointgapdepth.Text = chartsettings.Area.PointGapDepth.ToString();
            tbPointdepth.Text = chartsettings.Area.PointDepth.ToString();
            cbRotatex.SelectedItem = chartsettings.Area.RotateX.ToString();
            cbRotatey.SelectedItem = chartsettings.Area.RotateY.ToString();
            chbIsClustered.Checked = chartsettings.Area.IsClustered;
            chbIsRightAngleAxes.Checked = chartsettings.Area.IsRightAngleAxes;

            cbLightStyle.SelectedItem = chartsettings.Area.LightStyle.ToString();
            txPerspective.Text = chartsettings.Area.Perspective.ToString();
            // cbTableStyle and its label are hidden in the designer, yet ControlToChartSettings
            // still reads its selection, so this mapping is what gives it an item.
            switch (chartsettings.Legend.TableStyle.ToString())
            {
                case "Auto":
                    cbTableStyle.SelectedItem = "自动";
                    break;
                case "Tall":
                    cbTableStyle.SelectedItem = "行优先";
                    break;
                case "Wide":
                    cbTableStyle.SelectedItem = "列优先";
                    break;
            }
            // Shows the font with Font.ToString, the same text tbFont_Click writes, so the box
            // looks alike after loading and after picking.
            this.tbFont.Text = chartsettings.Title.Font.ToFont().ToString();
            // Maps the separator character to its labelled entry, e.g. "," selects "逗号(,)".
            // Selecting it also raises cbLevelsplit_SelectedIndexChanged, which writes the same
            // separator back.
            string explit = chartsettings.Main.LevelSplit.ToString();
            switch
                (explit)
            {
                case "/":
                    cbLevelsplit.SelectedItem = "左斜杠(/)";
                    break;
                case "\\":
                    cbLevelsplit.SelectedItem = "右斜杠(\\)";
                    break;
                case ",":
                    cbLevelsplit.SelectedItem = "逗号(,)";
                    break;
                case ";":
                    cbLevelsplit.SelectedItem = "分号(;)";
                    break;
                case "、":
                    cbLevelsplit.SelectedItem = "顿号(、)";
                    break;
                case "*":
                    cbLevelsplit.SelectedItem = "星号(*)";
                    break;
                case ".":
                    cbLevelsplit.SelectedItem = "点(.)";
                    break;
                case "-":
                    cbLevelsplit.SelectedItem = "横(-)";
                    break;
                case "|":
                    cbLevelsplit.SelectedItem = "竖(|)";
                    break;
            }
        }
        /// <summary>
        /// Writes the controls back into chartsettings, the reverse of ChartSettingsToControl. The
        /// width, height, depth and perspective boxes must hold integers, since Convert.ToInt32
        /// throws FormatException on other text; button1_Click checks this first. The legend,
        /// separator, light and table lists must each have a selection, since
        /// SelectedItem.ToString() is called on them.
        /// </summary>
        public void ControlToChartSettings()
        {
            // The matching Gb*ConfigSet reads the type group. Its return value is not kept here,
            // so only changes made on the passed object reach chartsettings.
            switch (cbChartType.SelectedItem.ToString())
            {
                case "直方图":
                    chartsettings.Main.ChartType = MSChartType.Column;
                    Gb1ConfigSet(chartsettings);
                    break;
                case "条形图":
                    chartsettings.Main.ChartType = MSChartType.Bar;
                    Gb1ConfigSet(chartsettings);
                    break;

                case "饼形图":
                    chartsettings.Main.ChartType = MSChartType.Pie;
                    Gb3ConfigSet(chartsettings);
                    break;
                case "线形图":
                    chartsettings.Main.ChartType = MSChartType.Line;
                    Gb2ConfigSet(chartsettings);
                    break;
                case "面积图":
                    chartsettings.Main.ChartType = MSChartType.Area;
                    Gb5ConfigSet(chartsettings);
                    break;
                case "区域图":
                    chartsettings.Main.ChartType = MSChartType.Range;
                    Gb2ConfigSet(chartsettings);
                    break;
                case "点阵图":
                    chartsettings.Main.ChartType = MSChartType.Point;
                    Gb2ConfigSet(chartsettings);
                    break;
                case "雷达图":
                    chartsettings.Main.ChartType = MSChartType.Radar;
                    Gb4ConfigSet(chartsettings);
                    break;
                case "极地图":
                    chartsettings.Main.ChartType = MSChartType.Polar;
                    Gb4ConfigSet(chartsettings);
                    break;

            }
            chartsettings.Width = Convert.ToInt32(tbWidth.Text);
            chartsettings.Height = Convert.ToInt32(tbHeight.Text);
            chartsettings.Title.Visible = chbTitle.Checked;
            // Each ChartSet helper takes the list text and returns the settings to use, which
            // replace the field.
            chartsettings = ChartSet.Legendset(chartsettings, cbLegendPosition.SelectedItem.ToString());
            chartsettings = ChartSet.Legendset1(chartsettings, cbLegendStyle.SelectedItem.ToString());
            // Convert.ToInt32 parses the item's string, e.g. "3" gives 3. A null selection gives
            // 0; this shadow list is hidden in the designer.
            chartsettings.Area.ShadowOffset = Convert.ToInt32(cbAreashadowoffset.SelectedItem);
            chartsettings.DataItem.ShowValue = chbShowvalue.Checked;
            chartsettings = ChartSet.LevelSplit(chartsettings, cbLevelsplit.SelectedItem.ToString());

            chartsettings.Area.PointGapDepth = Convert.ToInt32(tbPointgapdepth.Text);
            chartsettings.Area.PointDepth = Convert.ToInt32(tbPointdepth.Text);
            // Rotation items such as "-15" parse to -15. A null selection stores 0.
            chartsettings.Area.RotateX = Convert.ToInt32(cbRotatex.SelectedItem);
            chartsettings.Area.RotateY = Convert.ToInt32(cbRotatey.SelectedItem);
            chartsettings.Area.Enable3D = chb3D.Checked;
            chartsettings.Area.IsClustered = chbIsClustered.Checked;
            chartsettings.Area.IsRightAngleAxes = chbIsRightAngleAxes.Checked;
            // Passes the list text None, Simplistic or Realistic, the same names
            // ChartSettingsToControl selects from LightStyle.ToString().
            chartsettings = ChartSet.LightStyle(chartsettings, cbLightStyle.SelectedItem.ToString());
            chartsettings.Area.Perspective = Convert.ToInt32(txPerspective.Text);
            chartsettings = ChartSet.TableStyle(chartsettings, cbTableStyle.SelectedItem.ToString());
        }
        #endregion

        #region Events Handler

        /// <summary>
        /// Checks the five free-text numbers with int.TryParse before anything is written, so
        /// ControlToChartSettings cannot fail on them. number is only a throwaway target. For
        /// example, "600" passes, while "600px" or an empty box shows the message and leaves the
        /// dialog open.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int number;
            if (!int.TryParse(tbWidth.Text, out number) || !int.TryParse(tbHeight.Text, out number)
                || !int.TryParse(tbPointgapdepth.Text, out number) || !int.TryParse(tbPointdepth.Text, out number)
                || !int.TryParse(txPerspective.Text, out number))
            {
                MessageBox.Show("宽、高、项间距、深度和透视必须是整数。");
                return;
            }
            // Settings are written before the callback runs, so a rejected callback leaves the
            // edits in chartsettings while the dialog stays open for correction.
            ControlToChartSettings();
            string errmessage;
            if (OnSetChartSetting != null && !OnSetChartSetting(chartsettings, out errmessage))
            {
                MessageBox.Show(errmessage);
                return;
            }
            // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Stores the picked colour as the legend shadow colour at once. Cancel in the colour
        /// dialog changes nothing.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                chartsettings.Legend.ShadowColor = new MSChartColor(colorDialog1.Color);
            }
        }
        /// <summary>
        /// Same pattern for the plot area's shadow colour, written immediately rather than on OK.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                chartsettings.Area.ShadowColor = new MSChartColor(colorDialog1.Color);
            }
        }

        #endregion
        /// <summary>
        /// Shows gb1, the Column and Bar group, and hides the other four. Only the chosen group is
        /// enabled here; the designer starts all five hidden and disabled. Because the groups are
        /// docked to the top, hidden ones take no space.
        /// </summary>
        public void Gb1Config(MSChartSetting setting)
        {
            gb1.Enabled = true;
            gb1.Visible = true;
            gb2.Visible = false;
            gb3.Visible = false;
            gb4.Visible = false;
            gb5.Visible = false;
            switch (setting.Main.StackedType.ToString())
            {
                case "Stacked":
                    cbStack.SelectedItem = "叠加";
                    break;
                case "Stacked100":
                    cbStack.SelectedItem = "叠加100%";
                    break;
                case "None":
                    cbStack.SelectedItem = "不叠加";
                    break;
            }
            cbPointWidth.SelectedItem = setting.BarAndColumn.PointWidth.ToString();
            switch (setting.BarAndColumn.DrawingStyle.ToString())
            {
                case "Cylinder":
                    cbDrawingStyle.SelectedItem = "圆柱";
                    break;
                case "Square":
                    cbDrawingStyle.SelectedItem = "立方体";
                    break;


            }
        }
        /// <summary>
        /// Line, Point and Range share gb2, which holds only the tension. A LineTension of 0.5
        /// becomes "0.5" and selects that entry.
        /// </summary>
        public void Gb2Config(MSChartSetting setting)
        {
            gb2.Enabled = true;
            gb2.Visible = true;
            gb1.Visible = false;
            gb3.Visible = false;
            gb4.Visible = false;
            gb5.Visible = false;
            cbLineTension.SelectedItem = setting.Main.LineTension.ToString();
        }
        /// <summary>
        /// Pie group: label style, edge style and layout are matched by enum name, and the
        /// collected threshold by its number text, e.g. 30 selects "30".
        /// </summary>
        public void Gb3Config(MSChartSetting setting)
        {
            gb3.Enabled = true;
            gb3.Visible = true;
            gb1.Visible = false;
            gb2.Visible = false;
            gb4.Visible = false;
            gb5.Visible = false;
            switch (setting.PieAndDoughnut.PieLableStyle.ToString())
            {
                case "Inside":
                    cbPieLabelStyle.SelectedItem = "内侧";
                    break;
                case "Outside":
                    cbPieLabelStyle.SelectedItem = "外侧";
                    break;
                case "Disabled":
                    cbPieLabelStyle.SelectedItem = "隐藏";
                    break;
            }
            switch (setting.PieAndDoughnut.PieDrawingStyle.ToString())
            {
                case "Default":
                    cbPieDrawingStyle.SelectedItem = "默认";
                    break;
                case "SoftEdge":
                    cbPieDrawingStyle.SelectedItem = "柔线";
                    break;
                case "Concave":
                    cbPieDrawingStyle.SelectedItem = "凹曲线";
                    break;
            }
            switch (setting.PieAndDoughnut.Layout.ToString())
            {
                case "Grid":
                    cbPieLayout.SelectedItem = "网格";
                    break;
                case "Stacked":
                    cbPieLayout.SelectedItem = "层叠";
                    break;
                case "Steps":
                    cbPieLayout.SelectedItem = "台阶式";
                    break;
            }
            cbCollectedThreshold.SelectedItem = setting.PieAndDoughnut.CollectedThreshold.ToString();
        }
        /// <summary>
        /// Radar and Polar share gb4: drawing style, outline shape and label style, each matched by
        /// enum name.
        /// </summary>
        public void Gb4Config(MSChartSetting setting)
        {
            gb4.Enabled = true;
            gb4.Visible = true;
            gb1.Visible = false;
            gb2.Visible = false;
            gb3.Visible = false;
            gb5.Visible = false;
            switch (setting.Radar.RadarDrawingStyle.ToString())
            {
                case "Area":
                    cbRadarDrawingStyle.SelectedItem = "区域";
                    break;
                case "Line":
                    cbRadarDrawingStyle.SelectedItem = "线型";
                    break;
                case "Marker":
                    cbRadarDrawingStyle.SelectedItem = "标记";
                    break;
            }
            switch (setting.Radar.AreaDrawingStyle.ToString())
            {
                case "Circle":
                    cbAreaDrawingStyle.SelectedItem = "弧线";
                    break;
                case "Polygon":
                    cbAreaDrawingStyle.SelectedItem = "直线";
                    break;
            }
            switch (setting.Radar.CircularLabelsStyle.ToString())
            {
                case "Circular":
                    cbCircularLabelsStyle.SelectedItem = "环状";
                    break;
                case "Radial":
                    cbCircularLabelsStyle.SelectedItem = "放射状";
                    break;
                case "Horizontal":
                    cbCircularLabelsStyle.SelectedItem = "水平";
                    break;
            }
        }
        /// <summary>
        /// Area uses gb5, which has its own stacking and tension lists, separate from those in gb1
        /// and gb2.
        /// </summary>
        public void Gb5Config(MSChartSetting setting)
        {
            gb5.Enabled = true;
            gb5.Visible = true;
            gb1.Visible = false;
            gb2.Visible = false;
            gb3.Visible = false;
            gb4.Visible = false;
            cbStack1.SelectedItem = setting.Main.StackedType.ToString();
            cbLineTension1.SelectedItem = setting.Main.LineTension.ToString();
        }
        /// <summary>
        /// Writes gb1 back only when all three lists have a selection; otherwise the stored values
        /// stay as they were. Returns the settings, possibly replaced by ChartSet.Stack or
        /// ChartSet.DrawingStyle.
        /// </summary>
        public MSChartSetting Gb1ConfigSet(MSChartSetting setting)
        {

            if (cbStack.SelectedItem != null && cbPointWidth.SelectedItem != null && cbDrawingStyle.SelectedItem != null)
            {
                setting = ChartSet.Stack(setting, cbStack.SelectedItem.ToString());
                setting.BarAndColumn.PointWidth = Convert.ToDouble(cbPointWidth.SelectedItem);
                setting = ChartSet.DrawingStyle(setting, cbDrawingStyle.SelectedItem.ToString());

            }
            return setting;
        }
        /// <summary>
        /// With no tension selected, the stored LineTension is kept.
        /// </summary>
        public MSChartSetting Gb2ConfigSet(MSChartSetting setting)
        {
            if (cbLineTension.SelectedItem != null)
            {
                setting.Main.LineTension = Convert.ToDouble(cbLineTension.SelectedItem);
            }
            return setting;
        }

        /// <summary>
        /// The pie values are written only when all four lists have a selection; a single empty one
        /// skips the whole group.
        /// </summary>
        public MSChartSetting Gb3ConfigSet(MSChartSetting setting)
        {
            if (cbPieLabelStyle.SelectedItem != null && cbPieDrawingStyle.SelectedItem != null && cbPieLayout.SelectedItem != null && cbCollectedThreshold.SelectedItem != null)
            {
                setting = ChartSet.PieLableStyle(setting, cbPieLabelStyle.SelectedItem.ToString());
                setting = ChartSet.PieDrawingStyle(setting, cbPieDrawingStyle.SelectedItem.ToString());
                setting = ChartSet.Layout(setting, cbPieLayout.SelectedItem.ToString());
                setting.PieAndDoughnut.CollectedThreshold = Convert.ToInt32(cbCollectedThreshold.SelectedItem);


            }
            return setting;
        }
        /// <summary>
        /// All three radar lists must have a selection before any of them is applied.
        /// </summary>
        public MSChartSetting Gb4ConfigSet(MSChartSetting setting)
        {
            if (cbRadarDrawingStyle.SelectedItem != null && cbAreaDrawingStyle.SelectedItem != null && cbCircularLabelsStyle.SelectedItem != null)
            {
                setting = ChartSet.RadarDrawingStyle(setting, cbRadarDrawingStyle.SelectedItem.ToString());
                setting = ChartSet.AreaDrawingStyle(setting, cbAreaDrawingStyle.SelectedItem.ToString());
                setting = ChartSet.CircularLabelsStyle(setting, cbCircularLabelsStyle.SelectedItem.ToString());


            }
            return setting;
        }
        /// <summary>
        /// Both area lists must have a selection. Stacking goes through ChartSet.Stack, the same
        /// helper gb1 uses.
        /// </summary>
        public MSChartSetting Gb5ConfigSet(MSChartSetting setting)
        {
            if (cbStack1.SelectedItem != null && cbLineTension1.SelectedItem != null)
            {
                setting = ChartSet.Stack(setting, cbStack1.SelectedItem.ToString());
                setting.Main.LineTension = Convert.ToDouble(cbLineTension1.SelectedItem);
            }
            return setting;
        }
        /// <summary>
        /// Applies the palette as soon as the selection changes, including while the constructor
        /// loads the controls. ControlToChartSettings never reads cbColor, so this is the only
        /// place the palette is written.
        /// </summary>
        private void cbColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            chartsettings = ChartSet.ColorSet(chartsettings, cbColor.SelectedItem.ToString());
        }

        /// <summary>
        /// Applies the separator at once. ControlToChartSettings applies the same selection again
        /// on OK, so both paths give the same result.
        /// </summary>
        private void cbLevelsplit_SelectedIndexChanged(object sender, EventArgs e)
        {
            chartsettings = ChartSet.LevelSplit(chartsettings, cbLevelsplit.SelectedItem.ToString());
        }
        /// <summary>
        /// Shows the type group for a newly picked chart type and loads it from the current
        /// chartsettings. The chart type itself is only written on OK.
        /// </summary>
        private void cbChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cbChartType.SelectedItem.ToString())
            {
                case "直方图":
                    Gb1Config(chartsettings);
                    break;
                case "条形图":
                    Gb1Config(chartsettings);
                    break;
                case "线形图":
                    Gb2Config(chartsettings);
                    break;
                case "饼形图":
                    Gb3Config(chartsettings);
                    break;
                case "雷达图":
                    Gb4Config(chartsettings);
                    break;
                case "极地图":
                    Gb4Config(chartsettings);
                    break;
                case "点阵图":
                    Gb2Config(chartsettings);
                    break;
                case "面积图":
                    Gb5Config(chartsettings);
                    break;
                case "区域图":
                    Gb2Config(chartsettings);
                    break;
            }

        }

        /// <summary>
        /// Closing a modal form this way returns Cancel to ShowDialog. Values already written by
        /// the immediate handlers stay in chartsettings.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Edits the primary X axis in a child dialog and keeps its Axis only if that dialog
        /// returns OK. button4, button5 and button6 repeat this for Y, X2 and Y2, matching the X,
        /// Y, X1 and Y1 labels.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            AxisSetForm axisSetForm = new AxisSetForm(chartsettings.Area.AxisX);
            if (axisSetForm.ShowDialog() == DialogResult.OK)
            {
                chartsettings.Area.AxisX = axisSetForm.Axis;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            AxisSetForm axisSetForm = new AxisSetForm(chartsettings.Area.AxisY);
            if (axisSetForm.ShowDialog() == DialogResult.OK)
            {
                chartsettings.Area.AxisY = axisSetForm.Axis;
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            AxisSetForm axisSetForm = new AxisSetForm(chartsettings.Area.AxisX2);
            if (axisSetForm.ShowDialog() == DialogResult.OK)
            {
                chartsettings.Area.AxisX2 = axisSetForm.Axis;
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            AxisSetForm axisSetForm = new AxisSetForm(chartsettings.Area.AxisY2);
            if (axisSetForm.ShowDialog() == DialogResult.OK)
            {
                chartsettings.Area.AxisY2 = axisSetForm.Axis;
            }
        }

        /// <summary>
        /// Builds a new MSChartFont from the chosen font's size, style flags and family name and
        /// sets it as the title font at once. Cancel leaves the title font and the text box
        /// unchanged.
        /// </summary>
        private void tbFont_Click(object sender, EventArgs e)
        {
            MSChartFont msfont = new MSChartFont();
            if (fontDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                msfont.Size = fontDialog1.Font.Size;
                msfont.Italic = fontDialog1.Font.Italic;
                msfont.Underline = fontDialog1.Font.Underline;
                msfont.Strikeout = fontDialog1.Font.Strikeout;
                msfont.Bold = fontDialog1.Font.Bold;
                msfont.FontName = fontDialog1.Font.FontFamily.Name;
                chartsettings.Title.Font = msfont;
                tbFont.Text = fontDialog1.Font.ToString();
            }
        }

    }
}
