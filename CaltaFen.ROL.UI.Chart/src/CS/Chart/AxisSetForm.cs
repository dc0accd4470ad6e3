/*
 * Lets the user edit one MSChartAxis in a modal dialog. The constructor builds the controls and
 * then copies the axis into them through AxisToControl. Nothing is written back until OK is
 * pressed: its handler calls ControlToAxis and then sets DialogResult, which closes the form.
 * Cancel has DialogResult.Cancel and no handler, so it closes the form and leaves the axis
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Chart.Window.Settings;

namespace CaltaFen.ROL.CS.Chart
{
    /// <summary>
    /// 坐标轴设置对话框. 控件的值只在按确定时写回 Axis, 取消则坐标轴不变.
    /// </summary>
    public class AxisSetForm : System.Windows.Forms.Form
    {
        private CheckBox chbVisiable;
        private CheckBox chbIsEndLabelVisible;
        private CheckBox chbTitle;
        /// <summary>
        /// Both color buttons store their color in BackColor, which AxisToControl and ControlToAxis
        /// read and write.
        /// </summary>
        private Button btLineColor;
        private NumericUpDown nudLineWidth;
        private ComboBox cbLineDashStyle;
        private ComboBox cbArrowStyle;
        private CheckBox chbMajorGrid;
        private Button btGridColor;
        private NumericUpDown nudGridWidth;
        private ComboBox cbGridDashStyle;
        private Button btOK;
        private Button btCancel;
        private ColorDialog colorDialog1;

        /// <summary>
        /// 所编辑的坐标轴
        /// </summary>
        public MSChartAxis Axis { get; private set; }

        public AxisSetForm(MSChartAxis axis)
        {
            // This must run first, because AxisToControl writes into the controls and they are
            // null until built here.
            InitializeComponent();
            this.Axis = axis;
            AxisToControl(axis);
        }

        /// <summary>
        /// The entries are spelled as ChartDashStyle names, so AxisToControl can select by ToString
        /// and ControlToAxis can pass the chosen text to ChartSet.
        /// </summary>
        private static readonly object[] DashStyles = { "NotSet", "Dash", "DashDot", "DashDotDot", "Dot", "Solid" };

        private static readonly object[] ArrowStyles = { "None", "Triangle", "SharpTriangle", "Lines" };

        private void InitializeComponent()
        {
            this.chbVisiable = new CheckBox { Text = "显示坐标轴", AutoSize = true };
            this.chbIsEndLabelVisible = new CheckBox { Text = "显示两端标签", AutoSize = true };
            this.chbTitle = new CheckBox { Text = "显示标题", AutoSize = true };
            this.btLineColor = new Button { Width = 85 };
            this.nudLineWidth = new NumericUpDown { Minimum = 0, Maximum = 10, Width = 85 };
            this.cbLineDashStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 85 };
            this.cbLineDashStyle.Items.AddRange(DashStyles);
            this.cbArrowStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 85 };
            this.cbArrowStyle.Items.AddRange(ArrowStyles);
            this.chbMajorGrid = new CheckBox { Text = "显示网格线", AutoSize = true };
            this.btGridColor = new Button { Width = 85 };
            this.nudGridWidth = new NumericUpDown { Minimum = 0, Maximum = 10, Width = 85 };
            this.cbGridDashStyle = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 85 };
            this.cbGridDashStyle.Items.AddRange(DashStyles);
            this.btOK = new Button { Text = "确定(&O)" };
            this.btCancel = new Button { Text = "取消(&C)", DialogResult = DialogResult.Cancel };
            this.colorDialog1 = new ColorDialog();

            this.btLineColor.Click += new EventHandler(this.btColor_Click);
            this.btGridColor.Click += new EventHandler(this.btColor_Click);
            this.btOK.Click += new EventHandler(this.btOK_Click);

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(10) };
            table.Controls.Add(this.chbVisiable);
            table.Controls.Add(this.chbIsEndLabelVisible);
            table.Controls.Add(this.chbTitle);
            table.Controls.Add(new Label());
            AddRow(table, "轴线颜色：", this.btLineColor);
            AddRow(table, "轴线宽度：", this.nudLineWidth);
            AddRow(table, "轴线样式：", this.cbLineDashStyle);
            AddRow(table, "箭头：", this.cbArrowStyle);
            table.Controls.Add(this.chbMajorGrid);
            table.Controls.Add(new Label());
            AddRow(table, "网格线颜色：", this.btGridColor);
            AddRow(table, "网格线宽度：", this.nudGridWidth);
            AddRow(table, "网格线样式：", this.cbGridDashStyle);
            table.Controls.Add(this.btOK);
            table.Controls.Add(this.btCancel);

            this.Controls.Add(table);
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "坐标轴设置";
        }

        /// <summary>
        /// Adds the caption and the control to consecutive cells. In the two-column table they
        /// share a row only when the previous row is full, which is why lone checkboxes are
        /// followed by an empty Label.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, string title, Control control)
        {
            table.Controls.Add(new Label { Text = title, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        private void AxisToControl(MSChartAxis axis)
        {
            chbVisiable.Checked = axis.Visiable;
            chbIsEndLabelVisible.Checked = axis.IsEndLabelVisible;
            chbTitle.Checked = axis.Title.Visible;
            btLineColor.BackColor = axis.LineColor.ToColor();
            // NumericUpDown throws when Value is outside Minimum..Maximum, so the int width is
            // clamped first. For example, a width of 15 shows as 10 and is saved as 10 if OK is
            // pressed.
            nudLineWidth.Value = Math.Max(nudLineWidth.Minimum, Math.Min(nudLineWidth.Maximum, axis.LineWidth));
            cbLineDashStyle.SelectedItem = axis.LineDashStyle.ToString();
            cbArrowStyle.SelectedItem = axis.ArrowStyle.ToString();
            chbMajorGrid.Checked = axis.MajorGrid.Visiable;
            btGridColor.BackColor = axis.MajorGrid.LineColor.ToColor();
            nudGridWidth.Value = Math.Max(nudGridWidth.Minimum, Math.Min(nudGridWidth.Maximum, axis.MajorGrid.LineWidth));
            cbGridDashStyle.SelectedItem = axis.MajorGrid.LineDashStyle.ToString();
        }

        /// <summary>
        /// 样式由 ChartSet 按所选文字写入; 未选的组合框不改原值
        /// </summary>
        public void ControlToAxis()
        {
            Axis.Visiable = chbVisiable.Checked;
            Axis.IsEndLabelVisible = chbIsEndLabelVisible.Checked;
            Axis.Title.Visible = chbTitle.Checked;
            Axis.LineColor = new MSChartColor(btLineColor.BackColor);
            Axis.LineWidth = (int)nudLineWidth.Value;
            Axis = ChartSet.LineDashStyle(Axis, Convert.ToString(cbLineDashStyle.SelectedItem));
            Axis = ChartSet.ArrowStyle(Axis, Convert.ToString(cbArrowStyle.SelectedItem));
            Axis.MajorGrid.Visiable = chbMajorGrid.Checked;
            Axis.MajorGrid.LineColor = new MSChartColor(btGridColor.BackColor);
            Axis.MajorGrid.LineWidth = (int)nudGridWidth.Value;
            Axis = ChartSet.GridLineDashStyle(Axis, Convert.ToString(cbGridDashStyle.SelectedItem));
        }

        private void btColor_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Only the two color buttons use this handler. The dialog opens on the button's
            // current color, and closing it without OK keeps that color.
            colorDialog1.Color = button.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                button.BackColor = colorDialog1.Color;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            ControlToAxis();
            this.DialogResult = DialogResult.OK;
        }
    }
}
