namespace CaltaFen.ROL.CS.Chart
{
    partial class AdvanceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.基础设置 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbTableStyle = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbLegendStyle = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbLegendPosition = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.chbShowvalue = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbFont = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chbTitle = new System.Windows.Forms.CheckBox();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.cbCircularLabelsStyle = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cbAreaDrawingStyle = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cbRadarDrawingStyle = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.gb5 = new System.Windows.Forms.GroupBox();
            this.cbLineTension1 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cbStack1 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.cbCollectedThreshold = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cbPieLayout = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cbPieDrawingStyle = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbPieLabelStyle = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.cbLineTension = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.cbDrawingStyle = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbPointWidth = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbStack = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbHeight = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbWidth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbColor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbChartType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.绘图区设置 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chbIsEndLabelVisible = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbLevelsplit = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbAreashadowoffset = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbAreashadowopacity = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.三D设置 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chbIsRightAngleAxes = new System.Windows.Forms.CheckBox();
            this.chbIsClustered = new System.Windows.Forms.CheckBox();
            this.chb3D = new System.Windows.Forms.CheckBox();
            this.txPerspective = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbLightStyle = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbRotatey = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbRotatex = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbPointdepth = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbPointgapdepth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tabControl1.SuspendLayout();
            this.基础设置.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb4.SuspendLayout();
            this.gb5.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.绘图区设置.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.三D设置.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.基础设置);
            this.tabControl1.Controls.Add(this.绘图区设置);
            this.tabControl1.Controls.Add(this.三D设置);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 409);
            this.tabControl1.TabIndex = 0;
            // 
            // 基础设置
            // 
            this.基础设置.Controls.Add(this.groupBox4);
            this.基础设置.Controls.Add(this.groupBox5);
            this.基础设置.Controls.Add(this.groupBox2);
            this.基础设置.Controls.Add(this.gb4);
            this.基础设置.Controls.Add(this.gb5);
            this.基础设置.Controls.Add(this.gb3);
            this.基础设置.Controls.Add(this.gb2);
            this.基础设置.Controls.Add(this.gb1);
            this.基础设置.Controls.Add(this.groupBox1);
            this.基础设置.Location = new System.Drawing.Point(4, 21);
            this.基础设置.Name = "基础设置";
            this.基础设置.Padding = new System.Windows.Forms.Padding(15);
            this.基础设置.Size = new System.Drawing.Size(546, 384);
            this.基础设置.TabIndex = 0;
            this.基础设置.Text = "基础设置";
            this.基础设置.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbTableStyle);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.cbLegendStyle);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.cbLegendPosition);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(15, 406);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(516, 58);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "图例设置";
            // 
            // cbTableStyle
            // 
            this.cbTableStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableStyle.FormattingEnabled = true;
            this.cbTableStyle.Items.AddRange(new object[] {
            "自动",
            "行优先",
            "列优先"});
            this.cbTableStyle.Location = new System.Drawing.Point(92, 42);
            this.cbTableStyle.Name = "cbTableStyle";
            this.cbTableStyle.Size = new System.Drawing.Size(101, 20);
            this.cbTableStyle.TabIndex = 9;
            this.cbTableStyle.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 45);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 8;
            this.label15.Text = "表格格式：";
            this.label15.Visible = false;
            // 
            // cbLegendStyle
            // 
            this.cbLegendStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLegendStyle.FormattingEnabled = true;
            this.cbLegendStyle.Items.AddRange(new object[] {
            "表格",
            "行",
            "列"});
            this.cbLegendStyle.Location = new System.Drawing.Point(347, 23);
            this.cbLegendStyle.Name = "cbLegendStyle";
            this.cbLegendStyle.Size = new System.Drawing.Size(121, 20);
            this.cbLegendStyle.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(249, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 2;
            this.label12.Text = "排列方式：";
            // 
            // cbLegendPosition
            // 
            this.cbLegendPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLegendPosition.FormattingEnabled = true;
            this.cbLegendPosition.Items.AddRange(new object[] {
            "不设置",
            "顶部",
            "左侧",
            "右侧",
            "底部"});
            this.cbLegendPosition.Location = new System.Drawing.Point(65, 23);
            this.cbLegendPosition.Name = "cbLegendPosition";
            this.cbLegendPosition.Size = new System.Drawing.Size(128, 20);
            this.cbLegendPosition.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(21, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "位置：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chbShowvalue);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(15, 363);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(516, 43);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "数据项";
            // 
            // chbShowvalue
            // 
            this.chbShowvalue.AutoSize = true;
            this.chbShowvalue.Location = new System.Drawing.Point(19, 19);
            this.chbShowvalue.Name = "chbShowvalue";
            this.chbShowvalue.Size = new System.Drawing.Size(84, 16);
            this.chbShowvalue.TabIndex = 0;
            this.chbShowvalue.Text = "显示值标签";
            this.chbShowvalue.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbFont);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.chbTitle);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(15, 311);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(516, 52);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "标题";
            // 
            // tbFont
            // 
            this.tbFont.Location = new System.Drawing.Point(163, 19);
            this.tbFont.Name = "tbFont";
            this.tbFont.Size = new System.Drawing.Size(291, 21);
            this.tbFont.TabIndex = 2;
            this.tbFont.Click += new System.EventHandler(this.tbFont_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(127, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "字体：";
            // 
            // chbTitle
            // 
            this.chbTitle.AutoSize = true;
            this.chbTitle.Location = new System.Drawing.Point(19, 24);
            this.chbTitle.Name = "chbTitle";
            this.chbTitle.Size = new System.Drawing.Size(72, 16);
            this.chbTitle.TabIndex = 0;
            this.chbTitle.Text = "显示标题";
            this.chbTitle.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.cbCircularLabelsStyle);
            this.gb4.Controls.Add(this.label34);
            this.gb4.Controls.Add(this.cbAreaDrawingStyle);
            this.gb4.Controls.Add(this.label33);
            this.gb4.Controls.Add(this.cbRadarDrawingStyle);
            this.gb4.Controls.Add(this.label32);
            this.gb4.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb4.Enabled = false;
            this.gb4.Location = new System.Drawing.Point(15, 268);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(516, 43);
            this.gb4.TabIndex = 5;
            this.gb4.TabStop = false;
            this.gb4.Text = "图表属性";
            this.gb4.Visible = false;
            // 
            // cbCircularLabelsStyle
            // 
            this.cbCircularLabelsStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCircularLabelsStyle.FormattingEnabled = true;
            this.cbCircularLabelsStyle.Items.AddRange(new object[] {
            "环状",
            "放射状",
            "水平"});
            this.cbCircularLabelsStyle.Location = new System.Drawing.Point(401, 16);
            this.cbCircularLabelsStyle.Name = "cbCircularLabelsStyle";
            this.cbCircularLabelsStyle.Size = new System.Drawing.Size(86, 20);
            this.cbCircularLabelsStyle.TabIndex = 5;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(323, 20);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(77, 12);
            this.label34.TabIndex = 4;
            this.label34.Text = "值显示样式：";
            // 
            // cbAreaDrawingStyle
            // 
            this.cbAreaDrawingStyle.FormattingEnabled = true;
            this.cbAreaDrawingStyle.Items.AddRange(new object[] {
            "弧线",
            "直线"});
            this.cbAreaDrawingStyle.Location = new System.Drawing.Point(237, 16);
            this.cbAreaDrawingStyle.Name = "cbAreaDrawingStyle";
            this.cbAreaDrawingStyle.Size = new System.Drawing.Size(73, 20);
            this.cbAreaDrawingStyle.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(175, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 12);
            this.label33.TabIndex = 2;
            this.label33.Text = "区域样式：";
            // 
            // cbRadarDrawingStyle
            // 
            this.cbRadarDrawingStyle.FormattingEnabled = true;
            this.cbRadarDrawingStyle.Items.AddRange(new object[] {
            "区域",
            "线型",
            "标记"});
            this.cbRadarDrawingStyle.Location = new System.Drawing.Point(82, 16);
            this.cbRadarDrawingStyle.Name = "cbRadarDrawingStyle";
            this.cbRadarDrawingStyle.Size = new System.Drawing.Size(86, 20);
            this.cbRadarDrawingStyle.TabIndex = 1;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(19, 20);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 0;
            this.label32.Text = "绘图样式：";
            // 
            // gb5
            // 
            this.gb5.Controls.Add(this.cbLineTension1);
            this.gb5.Controls.Add(this.label36);
            this.gb5.Controls.Add(this.cbStack1);
            this.gb5.Controls.Add(this.label35);
            this.gb5.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb5.Enabled = false;
            this.gb5.Location = new System.Drawing.Point(15, 225);
            this.gb5.Name = "gb5";
            this.gb5.Size = new System.Drawing.Size(516, 43);
            this.gb5.TabIndex = 5;
            this.gb5.TabStop = false;
            this.gb5.Text = "图表属性";
            this.gb5.Visible = false;
            // 
            // cbLineTension1
            // 
            this.cbLineTension1.FormattingEnabled = true;
            this.cbLineTension1.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1"});
            this.cbLineTension1.Location = new System.Drawing.Point(241, 17);
            this.cbLineTension1.Name = "cbLineTension1";
            this.cbLineTension1.Size = new System.Drawing.Size(80, 20);
            this.cbLineTension1.TabIndex = 3;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(191, 21);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 12);
            this.label36.TabIndex = 2;
            this.label36.Text = "拉力：";
            // 
            // cbStack1
            // 
            this.cbStack1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStack1.FormattingEnabled = true;
            this.cbStack1.Items.AddRange(new object[] {
            "不叠加",
            "叠加",
            "叠加100%"});
            this.cbStack1.Location = new System.Drawing.Point(83, 17);
            this.cbStack1.Name = "cbStack1";
            this.cbStack1.Size = new System.Drawing.Size(85, 20);
            this.cbStack1.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(19, 21);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "叠加样式：";
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.cbCollectedThreshold);
            this.gb3.Controls.Add(this.label31);
            this.gb3.Controls.Add(this.cbPieLayout);
            this.gb3.Controls.Add(this.label30);
            this.gb3.Controls.Add(this.cbPieDrawingStyle);
            this.gb3.Controls.Add(this.label29);
            this.gb3.Controls.Add(this.cbPieLabelStyle);
            this.gb3.Controls.Add(this.label28);
            this.gb3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb3.Enabled = false;
            this.gb3.Location = new System.Drawing.Point(15, 182);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(516, 43);
            this.gb3.TabIndex = 5;
            this.gb3.TabStop = false;
            this.gb3.Text = "图表属性";
            this.gb3.Visible = false;
            // 
            // cbCollectedThreshold
            // 
            this.cbCollectedThreshold.FormattingEnabled = true;
            this.cbCollectedThreshold.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.cbCollectedThreshold.Location = new System.Drawing.Point(420, 15);
            this.cbCollectedThreshold.Name = "cbCollectedThreshold";
            this.cbCollectedThreshold.Size = new System.Drawing.Size(61, 20);
            this.cbCollectedThreshold.TabIndex = 7;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(360, 19);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 6;
            this.label31.Text = "半径比例：";
            // 
            // cbPieLayout
            // 
            this.cbPieLayout.FormattingEnabled = true;
            this.cbPieLayout.Items.AddRange(new object[] {
            "台阶式",
            "网格",
            "层叠"});
            this.cbPieLayout.Location = new System.Drawing.Point(288, 15);
            this.cbPieLayout.Name = "cbPieLayout";
            this.cbPieLayout.Size = new System.Drawing.Size(61, 20);
            this.cbPieLayout.TabIndex = 5;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(229, 19);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 4;
            this.label30.Text = "排列方式：";
            // 
            // cbPieDrawingStyle
            // 
            this.cbPieDrawingStyle.FormattingEnabled = true;
            this.cbPieDrawingStyle.Items.AddRange(new object[] {
            "柔线",
            "默认",
            "凹曲线"});
            this.cbPieDrawingStyle.Location = new System.Drawing.Point(163, 15);
            this.cbPieDrawingStyle.Name = "cbPieDrawingStyle";
            this.cbPieDrawingStyle.Size = new System.Drawing.Size(60, 20);
            this.cbPieDrawingStyle.TabIndex = 3;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(128, 19);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 2;
            this.label29.Text = "边缘：";
            // 
            // cbPieLabelStyle
            // 
            this.cbPieLabelStyle.FormattingEnabled = true;
            this.cbPieLabelStyle.Items.AddRange(new object[] {
            "隐藏",
            "内侧",
            "外侧"});
            this.cbPieLabelStyle.Location = new System.Drawing.Point(66, 15);
            this.cbPieLabelStyle.Name = "cbPieLabelStyle";
            this.cbPieLabelStyle.Size = new System.Drawing.Size(55, 20);
            this.cbPieLabelStyle.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(19, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "值样式：";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.cbLineTension);
            this.gb2.Controls.Add(this.label27);
            this.gb2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb2.Enabled = false;
            this.gb2.Location = new System.Drawing.Point(15, 139);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(516, 43);
            this.gb2.TabIndex = 5;
            this.gb2.TabStop = false;
            this.gb2.Text = "图表属性";
            this.gb2.Visible = false;
            // 
            // cbLineTension
            // 
            this.cbLineTension.FormattingEnabled = true;
            this.cbLineTension.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1"});
            this.cbLineTension.Location = new System.Drawing.Point(64, 15);
            this.cbLineTension.Name = "cbLineTension";
            this.cbLineTension.Size = new System.Drawing.Size(121, 20);
            this.cbLineTension.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(21, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "拉力：";
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.cbDrawingStyle);
            this.gb1.Controls.Add(this.label10);
            this.gb1.Controls.Add(this.cbPointWidth);
            this.gb1.Controls.Add(this.label9);
            this.gb1.Controls.Add(this.cbStack);
            this.gb1.Controls.Add(this.label8);
            this.gb1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gb1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb1.Enabled = false;
            this.gb1.Location = new System.Drawing.Point(15, 96);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(516, 43);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            this.gb1.Text = "图表属性";
            this.gb1.Visible = false;
            // 
            // cbDrawingStyle
            // 
            this.cbDrawingStyle.FormattingEnabled = true;
            this.cbDrawingStyle.Items.AddRange(new object[] {
            "圆柱",
            "立方体"});
            this.cbDrawingStyle.Location = new System.Drawing.Point(375, 16);
            this.cbDrawingStyle.Name = "cbDrawingStyle";
            this.cbDrawingStyle.Size = new System.Drawing.Size(93, 20);
            this.cbDrawingStyle.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(335, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "样式：";
            // 
            // cbPointWidth
            // 
            this.cbPointWidth.FormattingEnabled = true;
            this.cbPointWidth.Items.AddRange(new object[] {
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1"});
            this.cbPointWidth.Location = new System.Drawing.Point(251, 16);
            this.cbPointWidth.Name = "cbPointWidth";
            this.cbPointWidth.Size = new System.Drawing.Size(67, 20);
            this.cbPointWidth.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(193, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "柱形宽度：";
            // 
            // cbStack
            // 
            this.cbStack.FormattingEnabled = true;
            this.cbStack.Items.AddRange(new object[] {
            "不叠加",
            "叠加",
            "叠加100%"});
            this.cbStack.Location = new System.Drawing.Point(80, 16);
            this.cbStack.Name = "cbStack";
            this.cbStack.Size = new System.Drawing.Size(107, 20);
            this.cbStack.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(21, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "叠加样式：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tbHeight);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbWidth);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbColor);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbChartType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(15, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(516, 81);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "图表设置";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(418, 53);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "px";
            // 
            // tbHeight
            // 
            this.tbHeight.Location = new System.Drawing.Point(324, 49);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(89, 21);
            this.tbHeight.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(289, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "高：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(156, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "px";
            // 
            // tbWidth
            // 
            this.tbWidth.Location = new System.Drawing.Point(64, 49);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(89, 21);
            this.tbWidth.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "宽：";
            // 
            // cbColor
            // 
            this.cbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColor.FormattingEnabled = true;
            this.cbColor.Items.AddRange(new object[] {
            "None",
            "Bright",
            "Grayscale",
            "Excel",
            "Light",
            "Pastel",
            "EarthTones",
            "SemiTransparent",
            "Berry",
            "Chocolate",
            "Fire",
            "SeaGreen",
            "BrightPaste"});
            this.cbColor.Location = new System.Drawing.Point(324, 23);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(111, 20);
            this.cbColor.TabIndex = 3;
            this.cbColor.SelectedIndexChanged += new System.EventHandler(this.cbColor_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(253, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "配色方案：";
            // 
            // cbChartType
            // 
            this.cbChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChartType.Items.AddRange(new object[] {
            "直方图",
            "条形图",
            "饼形图",
            "线形图",
            "面积图",
            "区域图",
            "点阵图",
            "雷达图",
            "极地图"});
            this.cbChartType.Location = new System.Drawing.Point(64, 23);
            this.cbChartType.Name = "cbChartType";
            this.cbChartType.Size = new System.Drawing.Size(111, 20);
            this.cbChartType.TabIndex = 1;
            this.cbChartType.SelectedIndexChanged += new System.EventHandler(this.cbChartType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "类型：";
            // 
            // 绘图区设置
            // 
            this.绘图区设置.Controls.Add(this.groupBox6);
            this.绘图区设置.Location = new System.Drawing.Point(4, 21);
            this.绘图区设置.Name = "绘图区设置";
            this.绘图区设置.Padding = new System.Windows.Forms.Padding(3);
            this.绘图区设置.Size = new System.Drawing.Size(546, 384);
            this.绘图区设置.TabIndex = 1;
            this.绘图区设置.Text = "绘图区设置";
            this.绘图区设置.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chbIsEndLabelVisible);
            this.groupBox6.Controls.Add(this.groupBox3);
            this.groupBox6.Controls.Add(this.pictureBox2);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.cbLevelsplit);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.cbAreashadowoffset);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.cbAreashadowopacity);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Location = new System.Drawing.Point(22, 14);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(503, 351);
            this.groupBox6.TabIndex = 11;
            this.groupBox6.TabStop = false;
            // 
            // chbIsEndLabelVisible
            // 
            this.chbIsEndLabelVisible.AutoSize = true;
            this.chbIsEndLabelVisible.Location = new System.Drawing.Point(200, 305);
            this.chbIsEndLabelVisible.Name = "chbIsEndLabelVisible";
            this.chbIsEndLabelVisible.Size = new System.Drawing.Size(114, 16);
            this.chbIsEndLabelVisible.TabIndex = 10;
            this.chbIsEndLabelVisible.Text = "X轴是否显示空白";
            this.chbIsEndLabelVisible.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.button6);
            this.groupBox3.Controls.Add(this.button5);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Controls.Add(this.button3);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.label38);
            this.groupBox3.Controls.Add(this.label37);
            this.groupBox3.Location = new System.Drawing.Point(49, 86);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 176);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "坐标";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(252, 116);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(63, 23);
            this.button6.TabIndex = 7;
            this.button6.Text = "设置";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(95, 116);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(63, 23);
            this.button5.TabIndex = 6;
            this.button5.Text = "设置";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(252, 33);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(63, 23);
            this.button4.TabIndex = 5;
            this.button4.Text = "设置";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(95, 33);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(63, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "设置";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(217, 121);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(23, 12);
            this.label40.TabIndex = 3;
            this.label40.Text = "Y1:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(60, 121);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(23, 12);
            this.label39.TabIndex = 2;
            this.label39.Text = "X1:";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(217, 38);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(17, 12);
            this.label38.TabIndex = 1;
            this.label38.Text = "Y:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(58, 39);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(17, 12);
            this.label37.TabIndex = 0;
            this.label37.Text = "X:";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Location = new System.Drawing.Point(120, 26);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(27, 19);
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(47, 31);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 7;
            this.label26.Text = "阴影颜色：";
            this.label26.Visible = false;
            // 
            // cbLevelsplit
            // 
            this.cbLevelsplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLevelsplit.FormattingEnabled = true;
            this.cbLevelsplit.Items.AddRange(new object[] {
            "左斜杠(/)",
            "右斜杠(\\)",
            "逗号(,)",
            "分号(;)",
            "顿号(、)",
            "星号(*)",
            "点(.)",
            "横(-)",
            "竖(|)"});
            this.cbLevelsplit.Location = new System.Drawing.Point(120, 39);
            this.cbLevelsplit.Name = "cbLevelsplit";
            this.cbLevelsplit.Size = new System.Drawing.Size(143, 20);
            this.cbLevelsplit.TabIndex = 5;
            this.cbLevelsplit.SelectedIndexChanged += new System.EventHandler(this.cbLevelsplit_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(46, 43);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 4;
            this.label18.Text = "分隔符：";
            // 
            // cbAreashadowoffset
            // 
            this.cbAreashadowoffset.FormattingEnabled = true;
            this.cbAreashadowoffset.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cbAreashadowoffset.Location = new System.Drawing.Point(358, 26);
            this.cbAreashadowoffset.Name = "cbAreashadowoffset";
            this.cbAreashadowoffset.Size = new System.Drawing.Size(68, 20);
            this.cbAreashadowoffset.TabIndex = 3;
            this.cbAreashadowoffset.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(276, 30);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "阴影偏移：";
            this.label17.Visible = false;
            // 
            // cbAreashadowopacity
            // 
            this.cbAreashadowopacity.FormattingEnabled = true;
            this.cbAreashadowopacity.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9",
            "1"});
            this.cbAreashadowopacity.Location = new System.Drawing.Point(223, 25);
            this.cbAreashadowopacity.Name = "cbAreashadowopacity";
            this.cbAreashadowopacity.Size = new System.Drawing.Size(40, 20);
            this.cbAreashadowopacity.TabIndex = 1;
            this.cbAreashadowopacity.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(153, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "不透明度：";
            this.label16.Visible = false;
            // 
            // 三D设置
            // 
            this.三D设置.Controls.Add(this.groupBox7);
            this.三D设置.Location = new System.Drawing.Point(4, 21);
            this.三D设置.Name = "三D设置";
            this.三D设置.Size = new System.Drawing.Size(546, 384);
            this.三D设置.TabIndex = 2;
            this.三D设置.Text = "3D设置";
            this.三D设置.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chbIsRightAngleAxes);
            this.groupBox7.Controls.Add(this.chbIsClustered);
            this.groupBox7.Controls.Add(this.chb3D);
            this.groupBox7.Controls.Add(this.txPerspective);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.cbLightStyle);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Controls.Add(this.cbRotatey);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.cbRotatex);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.tbPointdepth);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Controls.Add(this.tbPointgapdepth);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Location = new System.Drawing.Point(21, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(502, 334);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            // 
            // chbIsRightAngleAxes
            // 
            this.chbIsRightAngleAxes.AutoSize = true;
            this.chbIsRightAngleAxes.Location = new System.Drawing.Point(211, 270);
            this.chbIsRightAngleAxes.Name = "chbIsRightAngleAxes";
            this.chbIsRightAngleAxes.Size = new System.Drawing.Size(84, 16);
            this.chbIsRightAngleAxes.TabIndex = 14;
            this.chbIsRightAngleAxes.Text = "向右旋转轴";
            this.chbIsRightAngleAxes.UseVisualStyleBackColor = true;
            // 
            // chbIsClustered
            // 
            this.chbIsClustered.AutoSize = true;
            this.chbIsClustered.Location = new System.Drawing.Point(211, 224);
            this.chbIsClustered.Name = "chbIsClustered";
            this.chbIsClustered.Size = new System.Drawing.Size(72, 16);
            this.chbIsClustered.TabIndex = 13;
            this.chbIsClustered.Text = "簇柱排列";
            this.chbIsClustered.UseVisualStyleBackColor = true;
            // 
            // chb3D
            // 
            this.chb3D.AutoSize = true;
            this.chb3D.Location = new System.Drawing.Point(211, 180);
            this.chb3D.Name = "chb3D";
            this.chb3D.Size = new System.Drawing.Size(60, 16);
            this.chb3D.TabIndex = 12;
            this.chb3D.Text = "显示3D";
            this.chb3D.UseVisualStyleBackColor = true;
            // 
            // txPerspective
            // 
            this.txPerspective.Location = new System.Drawing.Point(356, 121);
            this.txPerspective.Name = "txPerspective";
            this.txPerspective.Size = new System.Drawing.Size(100, 21);
            this.txPerspective.TabIndex = 11;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(262, 124);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 10;
            this.label24.Text = "透视：";
            // 
            // cbLightStyle
            // 
            this.cbLightStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLightStyle.FormattingEnabled = true;
            this.cbLightStyle.Items.AddRange(new object[] {
            "None",
            "Simplistic",
            "Realistic"});
            this.cbLightStyle.Location = new System.Drawing.Point(132, 123);
            this.cbLightStyle.Name = "cbLightStyle";
            this.cbLightStyle.Size = new System.Drawing.Size(100, 20);
            this.cbLightStyle.TabIndex = 9;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(37, 124);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 12);
            this.label23.TabIndex = 8;
            this.label23.Text = "光线类型：";
            // 
            // cbRotatey
            // 
            this.cbRotatey.FormattingEnabled = true;
            this.cbRotatey.Items.AddRange(new object[] {
            "-45",
            "-40",
            "-35",
            "-30",
            "-25",
            "-20",
            "-15",
            "-10",
            "-5",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45"});
            this.cbRotatey.Location = new System.Drawing.Point(356, 76);
            this.cbRotatey.Name = "cbRotatey";
            this.cbRotatey.Size = new System.Drawing.Size(100, 20);
            this.cbRotatey.TabIndex = 7;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(262, 76);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(83, 12);
            this.label22.TabIndex = 6;
            this.label22.Text = "Y轴旋转角度：";
            // 
            // cbRotatex
            // 
            this.cbRotatex.FormattingEnabled = true;
            this.cbRotatex.Items.AddRange(new object[] {
            "-45",
            "-40",
            "-35",
            "-30",
            "-25",
            "-20",
            "-15",
            "-10",
            "-5",
            "5",
            "10",
            "15",
            "18",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45"});
            this.cbRotatex.Location = new System.Drawing.Point(132, 73);
            this.cbRotatex.Name = "cbRotatex";
            this.cbRotatex.Size = new System.Drawing.Size(100, 20);
            this.cbRotatex.TabIndex = 5;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(35, 76);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 12);
            this.label21.TabIndex = 4;
            this.label21.Text = "X轴旋转角度：";
            // 
            // tbPointdepth
            // 
            this.tbPointdepth.Location = new System.Drawing.Point(356, 27);
            this.tbPointdepth.Name = "tbPointdepth";
            this.tbPointdepth.Size = new System.Drawing.Size(100, 21);
            this.tbPointdepth.TabIndex = 3;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(262, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(41, 12);
            this.label20.TabIndex = 2;
            this.label20.Text = "深度：";
            // 
            // tbPointgapdepth
            // 
            this.tbPointgapdepth.Location = new System.Drawing.Point(132, 27);
            this.tbPointgapdepth.Name = "tbPointgapdepth";
            this.tbPointgapdepth.Size = new System.Drawing.Size(100, 21);
            this.tbPointgapdepth.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(35, 31);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "项间距：";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(183, 415);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "确定(&O)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(303, 415);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "取消(&C)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // AdvanceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 458);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdvanceForm";
            this.Text = "图表设置";
            this.tabControl1.ResumeLayout(false);
            this.基础设置.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.gb5.ResumeLayout(false);
            this.gb5.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.绘图区设置.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.三D设置.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.ResumeLayout(false);

        }



        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage 基础设置;
        private System.Windows.Forms.TabPage 绘图区设置;
        private System.Windows.Forms.TabPage 三D设置;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbHeight;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbColor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbChartType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbFont;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chbTitle;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cbTableStyle;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbLegendStyle;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbLegendPosition;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chbShowvalue;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox cbLevelsplit;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbRotatex;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbPointdepth;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbPointgapdepth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox chbIsRightAngleAxes;
        private System.Windows.Forms.CheckBox chbIsClustered;
        private System.Windows.Forms.CheckBox chb3D;
        private System.Windows.Forms.TextBox txPerspective;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbLightStyle;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbRotatey;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbDrawingStyle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbPointWidth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbStack;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.ComboBox cbLineTension;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.ComboBox cbCollectedThreshold;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cbPieLayout;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cbPieDrawingStyle;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cbPieLabelStyle;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.ComboBox cbRadarDrawingStyle;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.ComboBox cbCircularLabelsStyle;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cbAreaDrawingStyle;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cbLineTension1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox cbStack1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox chbIsEndLabelVisible;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ComboBox cbAreashadowoffset;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbAreashadowopacity;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox7;
    }
}
