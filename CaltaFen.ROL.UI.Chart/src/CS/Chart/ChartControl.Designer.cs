namespace CaltaFen.ROL.CS.Chart
{
    partial class ChartControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码


        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartControl));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.图表类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.直方图ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.条形图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.饼形图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.线形图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.面积图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区域图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.点阵图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.雷达图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.极地图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图表选项ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.半径比例toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.排列方式toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.网格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.层叠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.台阶ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图表选项ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.曲线拉力ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem27 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem28 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem29 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem30 = new System.Windows.Forms.ToolStripMenuItem();
            this.图表选项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.项宽度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.项样式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.圆柱体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.立方体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.簇柱排列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调色板ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.berryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brightPastelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chocolateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.earthTonesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pastelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seagreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.semiTransparentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.调整大小ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.放大50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.放大20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.放大10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.缩小10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.缩小205ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.缩小50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.隐藏标题ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.图例ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.无ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.排列方式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直排列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平排列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.表格排列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工作区ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.主背景色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.d3DFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.cBB44ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dD2222ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bD56FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bB74ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dEEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fFCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eE1196ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.次背景色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.d3DFF0ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.cBB44ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dD2222ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bD56FToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bB74ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dEEToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fFCCToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.eE1196ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cCToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.填充类型ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.无ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.左右ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.上下ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.中心ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.左对角ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.右对角ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平居中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直居中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.影线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.无ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.backwardDiagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.crossToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkDownwardDiagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkUpwardDiagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.darkVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dashedDownwardDiagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dashedHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dashedUpwardDiagonalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dashedVerticaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标签分隔符ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.顿号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.星号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.横ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.竖ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.隐藏数据标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三维ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三维显示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具栏可见ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.菜单栏toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsChartType = new System.Windows.Forms.ToolStripComboBox();
            this.tsStacklb = new System.Windows.Forms.ToolStripLabel();
            this.tsStack = new System.Windows.Forms.ToolStripComboBox();
            this.tsDoughnutRadiuslb = new System.Windows.Forms.ToolStripLabel();
            this.tsDoughnutRadius = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tsLegend = new System.Windows.Forms.ToolStripComboBox();
            this.plChart = new System.Windows.Forms.Panel();
            this.tsBigger = new System.Windows.Forms.ToolStripButton();
            this.tsSmaller = new System.Windows.Forms.ToolStripButton();
            this.tsBacknormal = new System.Windows.Forms.ToolStripButton();
            this.tsXtoY = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.ts3D = new System.Windows.Forms.ToolStripButton();
            this.tsValue = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1.SuspendLayout();
            this.菜单栏toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.图表类型ToolStripMenuItem,
            this.图表选项ToolStripMenuItem2,
            this.图表选项ToolStripMenuItem1,
            this.图表选项ToolStripMenuItem,
            this.调色板ToolStripMenuItem,
            this.调整大小ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.标题ToolStripMenuItem,
            this.图例ToolStripMenuItem,
            this.工作区ToolStripMenuItem,
            this.数据ToolStripMenuItem,
            this.三维ToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.工具栏可见ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(146, 318);
            // 
            // 图表类型ToolStripMenuItem
            // 
            this.图表类型ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.直方图ToolStripMenuItem1,
            this.条形图ToolStripMenuItem,
            this.饼形图ToolStripMenuItem,
            this.线形图ToolStripMenuItem,
            this.面积图ToolStripMenuItem,
            this.区域图ToolStripMenuItem,
            this.点阵图ToolStripMenuItem,
            this.雷达图ToolStripMenuItem,
            this.极地图ToolStripMenuItem});
            this.图表类型ToolStripMenuItem.Name = "图表类型ToolStripMenuItem";
            this.图表类型ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.图表类型ToolStripMenuItem.Text = "图表类型";
            this.图表类型ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.图表类型ToolStripMenuItem_DropDownItemClicked);
            // 
            // 直方图ToolStripMenuItem1
            // 
            this.直方图ToolStripMenuItem1.Name = "直方图ToolStripMenuItem1";
            this.直方图ToolStripMenuItem1.Size = new System.Drawing.Size(112, 22);
            this.直方图ToolStripMenuItem1.Text = "直方图";
            // 
            // 条形图ToolStripMenuItem
            // 
            this.条形图ToolStripMenuItem.Name = "条形图ToolStripMenuItem";
            this.条形图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.条形图ToolStripMenuItem.Text = "条形图";
            // 
            // 饼形图ToolStripMenuItem
            // 
            this.饼形图ToolStripMenuItem.Name = "饼形图ToolStripMenuItem";
            this.饼形图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.饼形图ToolStripMenuItem.Text = "饼形图";
            // 
            // 线形图ToolStripMenuItem
            // 
            this.线形图ToolStripMenuItem.Name = "线形图ToolStripMenuItem";
            this.线形图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.线形图ToolStripMenuItem.Text = "线形图";
            // 
            // 面积图ToolStripMenuItem
            // 
            this.面积图ToolStripMenuItem.Name = "面积图ToolStripMenuItem";
            this.面积图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.面积图ToolStripMenuItem.Text = "面积图";
            // 
            // 区域图ToolStripMenuItem
            // 
            this.区域图ToolStripMenuItem.Name = "区域图ToolStripMenuItem";
            this.区域图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.区域图ToolStripMenuItem.Text = "区域图";
            // 
            // 点阵图ToolStripMenuItem
            // 
            this.点阵图ToolStripMenuItem.Name = "点阵图ToolStripMenuItem";
            this.点阵图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.点阵图ToolStripMenuItem.Text = "点阵图";
            // 
            // 雷达图ToolStripMenuItem
            // 
            this.雷达图ToolStripMenuItem.Name = "雷达图ToolStripMenuItem";
            this.雷达图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.雷达图ToolStripMenuItem.Text = "雷达图";
            // 
            // 极地图ToolStripMenuItem
            // 
            this.极地图ToolStripMenuItem.Name = "极地图ToolStripMenuItem";
            this.极地图ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.极地图ToolStripMenuItem.Text = "极地图";
            // 
            // 图表选项ToolStripMenuItem2
            // 
            this.图表选项ToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.半径比例toolStripMenuItem,
            this.排列方式toolStripMenuItem1});
            this.图表选项ToolStripMenuItem2.Name = "图表选项ToolStripMenuItem2";
            this.图表选项ToolStripMenuItem2.Size = new System.Drawing.Size(145, 22);
            this.图表选项ToolStripMenuItem2.Text = "图表选项";
            this.图表选项ToolStripMenuItem2.Visible = false;
            // 
            // 半径比例toolStripMenuItem
            // 
            this.半径比例toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem17,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21,
            this.toolStripMenuItem22,
            this.toolStripMenuItem23});
            this.半径比例toolStripMenuItem.Name = "半径比例toolStripMenuItem";
            this.半径比例toolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.半径比例toolStripMenuItem.Text = "半径比例";
            this.半径比例toolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.半径比例toolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem17.Text = "10";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem19.Text = "30";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem20.Text = "50";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem21.Text = "70";
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem22.Text = "90";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem23.Text = "100";
            // 
            // 排列方式toolStripMenuItem1
            // 
            this.排列方式toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.网格ToolStripMenuItem,
            this.层叠ToolStripMenuItem,
            this.台阶ToolStripMenuItem});
            this.排列方式toolStripMenuItem1.Name = "排列方式toolStripMenuItem1";
            this.排列方式toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.排列方式toolStripMenuItem1.Text = "排列方式";
            this.排列方式toolStripMenuItem1.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.排列方式toolStripMenuItem1_DropDownItemClicked);
            // 
            // 网格ToolStripMenuItem
            // 
            this.网格ToolStripMenuItem.Name = "网格ToolStripMenuItem";
            this.网格ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.网格ToolStripMenuItem.Text = "网格";
            // 
            // 层叠ToolStripMenuItem
            // 
            this.层叠ToolStripMenuItem.Name = "层叠ToolStripMenuItem";
            this.层叠ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.层叠ToolStripMenuItem.Text = "层叠";
            // 
            // 台阶ToolStripMenuItem
            // 
            this.台阶ToolStripMenuItem.Name = "台阶ToolStripMenuItem";
            this.台阶ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.台阶ToolStripMenuItem.Text = "台阶";
            // 
            // 图表选项ToolStripMenuItem1
            // 
            this.图表选项ToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.曲线拉力ToolStripMenuItem});
            this.图表选项ToolStripMenuItem1.Name = "图表选项ToolStripMenuItem1";
            this.图表选项ToolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.图表选项ToolStripMenuItem1.Text = "图表选项";
            this.图表选项ToolStripMenuItem1.Visible = false;
            // 
            // 曲线拉力ToolStripMenuItem
            // 
            this.曲线拉力ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.toolStripMenuItem29,
            this.toolStripMenuItem30});
            this.曲线拉力ToolStripMenuItem.Name = "曲线拉力ToolStripMenuItem";
            this.曲线拉力ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.曲线拉力ToolStripMenuItem.Text = "曲线拉力";
            this.曲线拉力ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.曲线拉力ToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem25.Text = "0";
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem26.Text = "0.2";
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem27.Text = "0.4";
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem28.Text = "0.6";
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem29.Text = "0.8";
            // 
            // toolStripMenuItem30
            // 
            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem30.Text = "1";
            // 
            // 图表选项ToolStripMenuItem
            // 
            this.图表选项ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.项宽度ToolStripMenuItem,
            this.项样式ToolStripMenuItem,
            this.簇柱排列ToolStripMenuItem});
            this.图表选项ToolStripMenuItem.Name = "图表选项ToolStripMenuItem";
            this.图表选项ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.图表选项ToolStripMenuItem.Text = "图表选项";
            this.图表选项ToolStripMenuItem.Visible = false;
            // 
            // 项宽度ToolStripMenuItem
            // 
            this.项宽度ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7});
            this.项宽度ToolStripMenuItem.Name = "项宽度ToolStripMenuItem";
            this.项宽度ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.项宽度ToolStripMenuItem.Text = "项宽度";
            this.项宽度ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.项宽度ToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem3.Text = "0.2";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem4.Text = "0.4";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem5.Text = "0.6";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem6.Text = "0.8";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(93, 22);
            this.toolStripMenuItem7.Text = "1";
            // 
            // 项样式ToolStripMenuItem
            // 
            this.项样式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.圆柱体ToolStripMenuItem,
            this.立方体ToolStripMenuItem});
            this.项样式ToolStripMenuItem.Name = "项样式ToolStripMenuItem";
            this.项样式ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.项样式ToolStripMenuItem.Text = "项样式";
            this.项样式ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.项样式ToolStripMenuItem_DropDownItemClicked);
            // 
            // 圆柱体ToolStripMenuItem
            // 
            this.圆柱体ToolStripMenuItem.Name = "圆柱体ToolStripMenuItem";
            this.圆柱体ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.圆柱体ToolStripMenuItem.Text = "圆柱体";
            // 
            // 立方体ToolStripMenuItem
            // 
            this.立方体ToolStripMenuItem.Name = "立方体ToolStripMenuItem";
            this.立方体ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.立方体ToolStripMenuItem.Text = "立方体";
            // 
            // 簇柱排列ToolStripMenuItem
            // 
            this.簇柱排列ToolStripMenuItem.Name = "簇柱排列ToolStripMenuItem";
            this.簇柱排列ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.簇柱排列ToolStripMenuItem.Text = "簇柱排列";
            this.簇柱排列ToolStripMenuItem.Click += new System.EventHandler(this.簇柱排列ToolStripMenuItem_Click);
            // 
            // 调色板ToolStripMenuItem
            // 
            this.调色板ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.berryToolStripMenuItem,
            this.brightToolStripMenuItem,
            this.brightPastelToolStripMenuItem,
            this.chocolateToolStripMenuItem,
            this.earthTonesToolStripMenuItem,
            this.excelToolStripMenuItem,
            this.fireToolStripMenuItem,
            this.grayscaleToolStripMenuItem,
            this.lightToolStripMenuItem,
            this.noneToolStripMenuItem,
            this.pastelToolStripMenuItem,
            this.seagreenToolStripMenuItem,
            this.semiTransparentToolStripMenuItem});
            this.调色板ToolStripMenuItem.Name = "调色板ToolStripMenuItem";
            this.调色板ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.调色板ToolStripMenuItem.Text = "调色板";
            this.调色板ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.调色板ToolStripMenuItem_DropDownItemClicked);
            // 
            // berryToolStripMenuItem
            // 
            this.berryToolStripMenuItem.Name = "berryToolStripMenuItem";
            this.berryToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.berryToolStripMenuItem.Text = "Berry";
            // 
            // brightToolStripMenuItem
            // 
            this.brightToolStripMenuItem.Name = "brightToolStripMenuItem";
            this.brightToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.brightToolStripMenuItem.Text = "Bright";
            // 
            // brightPastelToolStripMenuItem
            // 
            this.brightPastelToolStripMenuItem.Name = "brightPastelToolStripMenuItem";
            this.brightPastelToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.brightPastelToolStripMenuItem.Text = "BrightPastel";
            // 
            // chocolateToolStripMenuItem
            // 
            this.chocolateToolStripMenuItem.Name = "chocolateToolStripMenuItem";
            this.chocolateToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.chocolateToolStripMenuItem.Text = "Chocolate";
            // 
            // earthTonesToolStripMenuItem
            // 
            this.earthTonesToolStripMenuItem.Name = "earthTonesToolStripMenuItem";
            this.earthTonesToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.earthTonesToolStripMenuItem.Text = "EarthTones";
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.excelToolStripMenuItem.Text = "Excel";
            // 
            // fireToolStripMenuItem
            // 
            this.fireToolStripMenuItem.Name = "fireToolStripMenuItem";
            this.fireToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.fireToolStripMenuItem.Text = "Fire";
            // 
            // grayscaleToolStripMenuItem
            // 
            this.grayscaleToolStripMenuItem.Name = "grayscaleToolStripMenuItem";
            this.grayscaleToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.grayscaleToolStripMenuItem.Text = "Grayscale";
            // 
            // lightToolStripMenuItem
            // 
            this.lightToolStripMenuItem.Name = "lightToolStripMenuItem";
            this.lightToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.lightToolStripMenuItem.Text = "Light";
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.noneToolStripMenuItem.Text = "None";
            // 
            // pastelToolStripMenuItem
            // 
            this.pastelToolStripMenuItem.Name = "pastelToolStripMenuItem";
            this.pastelToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.pastelToolStripMenuItem.Text = "Pastel";
            // 
            // seagreenToolStripMenuItem
            // 
            this.seagreenToolStripMenuItem.Name = "seagreenToolStripMenuItem";
            this.seagreenToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.seagreenToolStripMenuItem.Text = "Seagreen";
            // 
            // semiTransparentToolStripMenuItem
            // 
            this.semiTransparentToolStripMenuItem.Name = "semiTransparentToolStripMenuItem";
            this.semiTransparentToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.semiTransparentToolStripMenuItem.Text = "SemiTransparent";
            // 
            // 调整大小ToolStripMenuItem
            // 
            this.调整大小ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.放大50ToolStripMenuItem,
            this.放大20ToolStripMenuItem,
            this.放大10ToolStripMenuItem,
            this.缩小10ToolStripMenuItem,
            this.缩小205ToolStripMenuItem,
            this.缩小50ToolStripMenuItem});
            this.调整大小ToolStripMenuItem.Name = "调整大小ToolStripMenuItem";
            this.调整大小ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.调整大小ToolStripMenuItem.Text = "调整大小";
            this.调整大小ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.调整大小ToolStripMenuItem_DropDownItemClicked);
            // 
            // 放大50ToolStripMenuItem
            // 
            this.放大50ToolStripMenuItem.Name = "放大50ToolStripMenuItem";
            this.放大50ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.放大50ToolStripMenuItem.Text = "放大50%";
            // 
            // 放大20ToolStripMenuItem
            // 
            this.放大20ToolStripMenuItem.Name = "放大20ToolStripMenuItem";
            this.放大20ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.放大20ToolStripMenuItem.Text = "放大20%";
            // 
            // 放大10ToolStripMenuItem
            // 
            this.放大10ToolStripMenuItem.Name = "放大10ToolStripMenuItem";
            this.放大10ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.放大10ToolStripMenuItem.Text = "放大10%";
            // 
            // 缩小10ToolStripMenuItem
            // 
            this.缩小10ToolStripMenuItem.Name = "缩小10ToolStripMenuItem";
            this.缩小10ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.缩小10ToolStripMenuItem.Text = "缩小10%";
            // 
            // 缩小205ToolStripMenuItem
            // 
            this.缩小205ToolStripMenuItem.Name = "缩小205ToolStripMenuItem";
            this.缩小205ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.缩小205ToolStripMenuItem.Text = "缩小20%";
            // 
            // 缩小50ToolStripMenuItem
            // 
            this.缩小50ToolStripMenuItem.Name = "缩小50ToolStripMenuItem";
            this.缩小50ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.缩小50ToolStripMenuItem.Text = "缩小50%";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem1.Text = "图片另存为...";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(142, 6);
            // 
            // 标题ToolStripMenuItem
            // 
            this.标题ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.隐藏标题ToolStripMenuItem});
            this.标题ToolStripMenuItem.Name = "标题ToolStripMenuItem";
            this.标题ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.标题ToolStripMenuItem.Text = "标题";
            // 
            // 隐藏标题ToolStripMenuItem
            // 
            this.隐藏标题ToolStripMenuItem.Name = "隐藏标题ToolStripMenuItem";
            this.隐藏标题ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.隐藏标题ToolStripMenuItem.Text = "隐藏标题";
            this.隐藏标题ToolStripMenuItem.Click += new System.EventHandler(this.隐藏标题ToolStripMenuItem_Click);
            // 
            // 图例ToolStripMenuItem
            // 
            this.图例ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.位置ToolStripMenuItem,
            this.排列方式ToolStripMenuItem});
            this.图例ToolStripMenuItem.Name = "图例ToolStripMenuItem";
            this.图例ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.图例ToolStripMenuItem.Text = "图例";
            // 
            // 位置ToolStripMenuItem
            // 
            this.位置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.上ToolStripMenuItem,
            this.右ToolStripMenuItem,
            this.下ToolStripMenuItem,
            this.左ToolStripMenuItem,
            this.无ToolStripMenuItem});
            this.位置ToolStripMenuItem.Name = "位置ToolStripMenuItem";
            this.位置ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.位置ToolStripMenuItem.Text = "位置";
            this.位置ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.位置ToolStripMenuItem_DropDownItemClicked);
            // 
            // 上ToolStripMenuItem
            // 
            this.上ToolStripMenuItem.Name = "上ToolStripMenuItem";
            this.上ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.上ToolStripMenuItem.Text = "上边";
            // 
            // 右ToolStripMenuItem
            // 
            this.右ToolStripMenuItem.Name = "右ToolStripMenuItem";
            this.右ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.右ToolStripMenuItem.Text = "右边";
            // 
            // 下ToolStripMenuItem
            // 
            this.下ToolStripMenuItem.Name = "下ToolStripMenuItem";
            this.下ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.下ToolStripMenuItem.Text = "下边";
            // 
            // 左ToolStripMenuItem
            // 
            this.左ToolStripMenuItem.Name = "左ToolStripMenuItem";
            this.左ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.左ToolStripMenuItem.Text = "左边";
            // 
            // 无ToolStripMenuItem
            // 
            this.无ToolStripMenuItem.Name = "无ToolStripMenuItem";
            this.无ToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.无ToolStripMenuItem.Text = "不显示";
            // 
            // 排列方式ToolStripMenuItem
            // 
            this.排列方式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.垂直排列ToolStripMenuItem,
            this.水平排列ToolStripMenuItem,
            this.表格排列ToolStripMenuItem});
            this.排列方式ToolStripMenuItem.Name = "排列方式ToolStripMenuItem";
            this.排列方式ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.排列方式ToolStripMenuItem.Text = "排列方式";
            this.排列方式ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.排列方式ToolStripMenuItem_DropDownItemClicked);
            // 
            // 垂直排列ToolStripMenuItem
            // 
            this.垂直排列ToolStripMenuItem.Name = "垂直排列ToolStripMenuItem";
            this.垂直排列ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.垂直排列ToolStripMenuItem.Text = "垂直排列";
            // 
            // 水平排列ToolStripMenuItem
            // 
            this.水平排列ToolStripMenuItem.Name = "水平排列ToolStripMenuItem";
            this.水平排列ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.水平排列ToolStripMenuItem.Text = "水平排列";
            // 
            // 表格排列ToolStripMenuItem
            // 
            this.表格排列ToolStripMenuItem.Name = "表格排列ToolStripMenuItem";
            this.表格排列ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.表格排列ToolStripMenuItem.Text = "表格排列";
            // 
            // 工作区ToolStripMenuItem
            // 
            this.工作区ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.主背景色ToolStripMenuItem,
            this.次背景色ToolStripMenuItem,
            this.填充类型ToolStripMenuItem,
            this.影线ToolStripMenuItem});
            this.工作区ToolStripMenuItem.Name = "工作区ToolStripMenuItem";
            this.工作区ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.工作区ToolStripMenuItem.Text = "工作区";
            // 
            // 主背景色ToolStripMenuItem
            // 
            this.主背景色ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.d3DFFToolStripMenuItem,
            this.toolStripMenuItem8,
            this.cBB44ToolStripMenuItem,
            this.dD2222ToolStripMenuItem,
            this.bD56FToolStripMenuItem,
            this.bB74ToolStripMenuItem,
            this.dEEToolStripMenuItem,
            this.fFCCToolStripMenuItem,
            this.eE1196ToolStripMenuItem,
            this.cCToolStripMenuItem});
            this.主背景色ToolStripMenuItem.Name = "主背景色ToolStripMenuItem";
            this.主背景色ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.主背景色ToolStripMenuItem.Text = "主背景色";
            this.主背景色ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.主背景色ToolStripMenuItem_DropDownItemClicked);
            // 
            // d3DFFToolStripMenuItem
            // 
            this.d3DFFToolStripMenuItem.Name = "d3DFFToolStripMenuItem";
            this.d3DFFToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.d3DFFToolStripMenuItem.Text = "#D3DFF0";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem8.Text = "#808080";
            // 
            // cBB44ToolStripMenuItem
            // 
            this.cBB44ToolStripMenuItem.Name = "cBB44ToolStripMenuItem";
            this.cBB44ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.cBB44ToolStripMenuItem.Text = "#8CBB44";
            // 
            // dD2222ToolStripMenuItem
            // 
            this.dD2222ToolStripMenuItem.Name = "dD2222ToolStripMenuItem";
            this.dD2222ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.dD2222ToolStripMenuItem.Text = "#DD2222";
            // 
            // bD56FToolStripMenuItem
            // 
            this.bD56FToolStripMenuItem.Name = "bD56FToolStripMenuItem";
            this.bD56FToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.bD56FToolStripMenuItem.Text = "#2BD56F";
            // 
            // bB74ToolStripMenuItem
            // 
            this.bB74ToolStripMenuItem.Name = "bB74ToolStripMenuItem";
            this.bB74ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.bB74ToolStripMenuItem.Text = "#44BB74";
            // 
            // dEEToolStripMenuItem
            // 
            this.dEEToolStripMenuItem.Name = "dEEToolStripMenuItem";
            this.dEEToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.dEEToolStripMenuItem.Text = "#113DEE";
            // 
            // fFCCToolStripMenuItem
            // 
            this.fFCCToolStripMenuItem.Name = "fFCCToolStripMenuItem";
            this.fFCCToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.fFCCToolStripMenuItem.Text = "#00FFCC";
            // 
            // eE1196ToolStripMenuItem
            // 
            this.eE1196ToolStripMenuItem.Name = "eE1196ToolStripMenuItem";
            this.eE1196ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.eE1196ToolStripMenuItem.Text = "#EE1196";
            // 
            // cCToolStripMenuItem
            // 
            this.cCToolStripMenuItem.Name = "cCToolStripMenuItem";
            this.cCToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.cCToolStripMenuItem.Text = "#3370CC";
            // 
            // 次背景色ToolStripMenuItem
            // 
            this.次背景色ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.d3DFF0ToolStripMenuItem,
            this.toolStripMenuItem9,
            this.cBB44ToolStripMenuItem1,
            this.dD2222ToolStripMenuItem1,
            this.bD56FToolStripMenuItem1,
            this.bB74ToolStripMenuItem1,
            this.dEEToolStripMenuItem1,
            this.fFCCToolStripMenuItem1,
            this.eE1196ToolStripMenuItem1,
            this.cCToolStripMenuItem1});
            this.次背景色ToolStripMenuItem.Name = "次背景色ToolStripMenuItem";
            this.次背景色ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.次背景色ToolStripMenuItem.Text = "次背景色";
            this.次背景色ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.次背景色ToolStripMenuItem_DropDownItemClicked);
            // 
            // d3DFF0ToolStripMenuItem
            // 
            this.d3DFF0ToolStripMenuItem.Name = "d3DFF0ToolStripMenuItem";
            this.d3DFF0ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.d3DFF0ToolStripMenuItem.Text = "#D3DFF0";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem9.Text = "#808080";
            // 
            // cBB44ToolStripMenuItem1
            // 
            this.cBB44ToolStripMenuItem1.Name = "cBB44ToolStripMenuItem1";
            this.cBB44ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.cBB44ToolStripMenuItem1.Text = "#8CBB44";
            // 
            // dD2222ToolStripMenuItem1
            // 
            this.dD2222ToolStripMenuItem1.Name = "dD2222ToolStripMenuItem1";
            this.dD2222ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.dD2222ToolStripMenuItem1.Text = "#DD2222";
            // 
            // bD56FToolStripMenuItem1
            // 
            this.bD56FToolStripMenuItem1.Name = "bD56FToolStripMenuItem1";
            this.bD56FToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.bD56FToolStripMenuItem1.Text = "#2BD56F";
            // 
            // bB74ToolStripMenuItem1
            // 
            this.bB74ToolStripMenuItem1.Name = "bB74ToolStripMenuItem1";
            this.bB74ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.bB74ToolStripMenuItem1.Text = "#44BB74";
            // 
            // dEEToolStripMenuItem1
            // 
            this.dEEToolStripMenuItem1.Name = "dEEToolStripMenuItem1";
            this.dEEToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.dEEToolStripMenuItem1.Text = "#113DEE";
            // 
            // fFCCToolStripMenuItem1
            // 
            this.fFCCToolStripMenuItem1.Name = "fFCCToolStripMenuItem1";
            this.fFCCToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.fFCCToolStripMenuItem1.Text = "#00FFCC";
            // 
            // eE1196ToolStripMenuItem1
            // 
            this.eE1196ToolStripMenuItem1.Name = "eE1196ToolStripMenuItem1";
            this.eE1196ToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.eE1196ToolStripMenuItem1.Text = "#EE1196";
            // 
            // cCToolStripMenuItem1
            // 
            this.cCToolStripMenuItem1.Name = "cCToolStripMenuItem1";
            this.cCToolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.cCToolStripMenuItem1.Text = "#3379CC";
            // 
            // 填充类型ToolStripMenuItem
            // 
            this.填充类型ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.无ToolStripMenuItem1,
            this.左右ToolStripMenuItem,
            this.上下ToolStripMenuItem,
            this.中心ToolStripMenuItem,
            this.左对角ToolStripMenuItem,
            this.右对角ToolStripMenuItem,
            this.水平居中ToolStripMenuItem,
            this.垂直居中ToolStripMenuItem});
            this.填充类型ToolStripMenuItem.Name = "填充类型ToolStripMenuItem";
            this.填充类型ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.填充类型ToolStripMenuItem.Text = "填充类型";
            this.填充类型ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.填充类型ToolStripMenuItem_DropDownItemClicked);
            // 
            // 无ToolStripMenuItem1
            // 
            this.无ToolStripMenuItem1.Name = "无ToolStripMenuItem1";
            this.无ToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.无ToolStripMenuItem1.Text = "无";
            // 
            // 左右ToolStripMenuItem
            // 
            this.左右ToolStripMenuItem.Name = "左右ToolStripMenuItem";
            this.左右ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左右ToolStripMenuItem.Text = "左右";
            // 
            // 上下ToolStripMenuItem
            // 
            this.上下ToolStripMenuItem.Name = "上下ToolStripMenuItem";
            this.上下ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.上下ToolStripMenuItem.Text = "上下";
            // 
            // 中心ToolStripMenuItem
            // 
            this.中心ToolStripMenuItem.Name = "中心ToolStripMenuItem";
            this.中心ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.中心ToolStripMenuItem.Text = "中心";
            // 
            // 左对角ToolStripMenuItem
            // 
            this.左对角ToolStripMenuItem.Name = "左对角ToolStripMenuItem";
            this.左对角ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.左对角ToolStripMenuItem.Text = "左对角";
            // 
            // 右对角ToolStripMenuItem
            // 
            this.右对角ToolStripMenuItem.Name = "右对角ToolStripMenuItem";
            this.右对角ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.右对角ToolStripMenuItem.Text = "右对角";
            // 
            // 水平居中ToolStripMenuItem
            // 
            this.水平居中ToolStripMenuItem.Name = "水平居中ToolStripMenuItem";
            this.水平居中ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.水平居中ToolStripMenuItem.Text = "水平居中";
            // 
            // 垂直居中ToolStripMenuItem
            // 
            this.垂直居中ToolStripMenuItem.Name = "垂直居中ToolStripMenuItem";
            this.垂直居中ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.垂直居中ToolStripMenuItem.Text = "垂直居中";
            // 
            // 影线ToolStripMenuItem
            // 
            this.影线ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.无ToolStripMenuItem2,
            this.backwardDiagonalToolStripMenuItem,
            this.crossToolStripMenuItem,
            this.darkDownwardDiagonalToolStripMenuItem,
            this.darkHorizontalToolStripMenuItem,
            this.darkUpwardDiagonalToolStripMenuItem,
            this.darkVerticalToolStripMenuItem,
            this.dashedDownwardDiagonalToolStripMenuItem,
            this.dashedHorizontalToolStripMenuItem,
            this.dashedUpwardDiagonalToolStripMenuItem,
            this.dashedVerticaToolStripMenuItem});
            this.影线ToolStripMenuItem.Name = "影线ToolStripMenuItem";
            this.影线ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.影线ToolStripMenuItem.Text = "影线";
            this.影线ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.影线ToolStripMenuItem_DropDownItemClicked);
            // 
            // 无ToolStripMenuItem2
            // 
            this.无ToolStripMenuItem2.Name = "无ToolStripMenuItem2";
            this.无ToolStripMenuItem2.Size = new System.Drawing.Size(234, 22);
            this.无ToolStripMenuItem2.Text = "无";
            // 
            // backwardDiagonalToolStripMenuItem
            // 
            this.backwardDiagonalToolStripMenuItem.Name = "backwardDiagonalToolStripMenuItem";
            this.backwardDiagonalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.backwardDiagonalToolStripMenuItem.Text = "BackwardDiagonal";
            // 
            // crossToolStripMenuItem
            // 
            this.crossToolStripMenuItem.Name = "crossToolStripMenuItem";
            this.crossToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.crossToolStripMenuItem.Text = "Cross";
            // 
            // darkDownwardDiagonalToolStripMenuItem
            // 
            this.darkDownwardDiagonalToolStripMenuItem.Name = "darkDownwardDiagonalToolStripMenuItem";
            this.darkDownwardDiagonalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.darkDownwardDiagonalToolStripMenuItem.Text = "DarkDownwardDiagonal";
            // 
            // darkHorizontalToolStripMenuItem
            // 
            this.darkHorizontalToolStripMenuItem.Name = "darkHorizontalToolStripMenuItem";
            this.darkHorizontalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.darkHorizontalToolStripMenuItem.Text = "DarkHorizontal";
            // 
            // darkUpwardDiagonalToolStripMenuItem
            // 
            this.darkUpwardDiagonalToolStripMenuItem.Name = "darkUpwardDiagonalToolStripMenuItem";
            this.darkUpwardDiagonalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.darkUpwardDiagonalToolStripMenuItem.Text = "DarkUpwardDiagonal";
            // 
            // darkVerticalToolStripMenuItem
            // 
            this.darkVerticalToolStripMenuItem.Name = "darkVerticalToolStripMenuItem";
            this.darkVerticalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.darkVerticalToolStripMenuItem.Text = "DarkVertical";
            // 
            // dashedDownwardDiagonalToolStripMenuItem
            // 
            this.dashedDownwardDiagonalToolStripMenuItem.Name = "dashedDownwardDiagonalToolStripMenuItem";
            this.dashedDownwardDiagonalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.dashedDownwardDiagonalToolStripMenuItem.Text = "DashedDownwardDiagonal";
            // 
            // dashedHorizontalToolStripMenuItem
            // 
            this.dashedHorizontalToolStripMenuItem.Name = "dashedHorizontalToolStripMenuItem";
            this.dashedHorizontalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.dashedHorizontalToolStripMenuItem.Text = "DashedHorizontal";
            // 
            // dashedUpwardDiagonalToolStripMenuItem
            // 
            this.dashedUpwardDiagonalToolStripMenuItem.Name = "dashedUpwardDiagonalToolStripMenuItem";
            this.dashedUpwardDiagonalToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.dashedUpwardDiagonalToolStripMenuItem.Text = "DashedUpwardDiagonal";
            // 
            // dashedVerticaToolStripMenuItem
            // 
            this.dashedVerticaToolStripMenuItem.Name = "dashedVerticaToolStripMenuItem";
            this.dashedVerticaToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.dashedVerticaToolStripMenuItem.Text = "DashedVertical";
            // 
            // 数据ToolStripMenuItem
            // 
            this.数据ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.标签分隔符ToolStripMenuItem,
            this.隐藏数据标签ToolStripMenuItem});
            this.数据ToolStripMenuItem.Name = "数据ToolStripMenuItem";
            this.数据ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.数据ToolStripMenuItem.Text = "数据";
            // 
            // 标签分隔符ToolStripMenuItem
            // 
            this.标签分隔符ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.顿号ToolStripMenuItem,
            this.星号ToolStripMenuItem,
            this.横ToolStripMenuItem,
            this.竖ToolStripMenuItem});
            this.标签分隔符ToolStripMenuItem.Name = "标签分隔符ToolStripMenuItem";
            this.标签分隔符ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.标签分隔符ToolStripMenuItem.Text = "标签分隔符";
            this.标签分隔符ToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.标签分隔符ToolStripMenuItem_DropDownItemClicked);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItem10.Text = "左斜杠(/)";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItem11.Text = "右斜杠(\\)";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItem12.Text = "逗号(,)";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(125, 22);
            this.toolStripMenuItem13.Text = "分号(;)";
            // 
            // 顿号ToolStripMenuItem
            // 
            this.顿号ToolStripMenuItem.Name = "顿号ToolStripMenuItem";
            this.顿号ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.顿号ToolStripMenuItem.Text = "顿号(、)";
            // 
            // 星号ToolStripMenuItem
            // 
            this.星号ToolStripMenuItem.Name = "星号ToolStripMenuItem";
            this.星号ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.星号ToolStripMenuItem.Text = "星号(*)";
            // 
            // 横ToolStripMenuItem
            // 
            this.横ToolStripMenuItem.Name = "横ToolStripMenuItem";
            this.横ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.横ToolStripMenuItem.Text = "横(-)";
            // 
            // 竖ToolStripMenuItem
            // 
            this.竖ToolStripMenuItem.Name = "竖ToolStripMenuItem";
            this.竖ToolStripMenuItem.Size = new System.Drawing.Size(125, 22);
            this.竖ToolStripMenuItem.Text = "竖(|)";
            // 
            // 隐藏数据标签ToolStripMenuItem
            // 
            this.隐藏数据标签ToolStripMenuItem.Name = "隐藏数据标签ToolStripMenuItem";
            this.隐藏数据标签ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.隐藏数据标签ToolStripMenuItem.Text = "隐藏数据标签";
            this.隐藏数据标签ToolStripMenuItem.Click += new System.EventHandler(this.隐藏数据标签ToolStripMenuItem_Click);
            // 
            // 三维ToolStripMenuItem
            // 
            this.三维ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.三维显示ToolStripMenuItem});
            this.三维ToolStripMenuItem.Name = "三维ToolStripMenuItem";
            this.三维ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.三维ToolStripMenuItem.Text = "三维";
            // 
            // 三维显示ToolStripMenuItem
            // 
            this.三维显示ToolStripMenuItem.Name = "三维显示ToolStripMenuItem";
            this.三维显示ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.三维显示ToolStripMenuItem.Text = "三维显示";
            this.三维显示ToolStripMenuItem.Click += new System.EventHandler(this.三维显示ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.设置ToolStripMenuItem.Text = "设置...";
            this.设置ToolStripMenuItem.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // 工具栏可见ToolStripMenuItem
            // 
            this.工具栏可见ToolStripMenuItem.Name = "工具栏可见ToolStripMenuItem";
            this.工具栏可见ToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.工具栏可见ToolStripMenuItem.Text = "工具栏隐藏";
            this.工具栏可见ToolStripMenuItem.Click += new System.EventHandler(this.工具栏可见ToolStripMenuItem_Click);
            // 
            // 菜单栏toolStrip
            // 
            this.菜单栏toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsChartType,
            this.tsStacklb,
            this.tsStack,
            this.tsDoughnutRadiuslb,
            this.tsDoughnutRadius,
            this.toolStripLabel3,
            this.tsLegend,
            this.tsBigger,
            this.tsSmaller,
            this.tsBacknormal,
            this.tsXtoY,
            this.toolStripButton5,
            this.toolStripButton6,
            this.ts3D,
            this.tsValue});
            this.菜单栏toolStrip.Location = new System.Drawing.Point(0, 0);
            this.菜单栏toolStrip.Name = "菜单栏toolStrip";
            this.菜单栏toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.菜单栏toolStrip.Size = new System.Drawing.Size(827, 25);
            this.菜单栏toolStrip.TabIndex = 1;
            this.菜单栏toolStrip.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(59, 22);
            this.toolStripLabel1.Text = "图表类型:";
            // 
            // tsChartType
            // 
            this.tsChartType.AutoSize = false;
            this.tsChartType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsChartType.Items.AddRange(new object[] {
            "直方图",
            "条形图",
            "饼形图",
            "线形图",
            "面积图",
            "区域图",
            "点阵图",
            "雷达图",
            "极地图"});
            this.tsChartType.Name = "tsChartType";
            this.tsChartType.Size = new System.Drawing.Size(80, 25);
            this.tsChartType.SelectedIndexChanged += new System.EventHandler(this.tsChartType_SelectedIndexChanged);
            // 
            // tsStacklb
            // 
            this.tsStacklb.Name = "tsStacklb";
            this.tsStacklb.Size = new System.Drawing.Size(56, 22);
            this.tsStacklb.Text = "叠加类型";
            // 
            // tsStack
            // 
            this.tsStack.AutoSize = false;
            this.tsStack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsStack.Items.AddRange(new object[] {
            "不叠加",
            "叠加",
            "叠加100%"});
            this.tsStack.Name = "tsStack";
            this.tsStack.Size = new System.Drawing.Size(80, 25);
            this.tsStack.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox2_SelectedIndexChanged);
            // 
            // tsDoughnutRadiuslb
            // 
            this.tsDoughnutRadiuslb.Name = "tsDoughnutRadiuslb";
            this.tsDoughnutRadiuslb.Size = new System.Drawing.Size(32, 22);
            this.tsDoughnutRadiuslb.Text = "拉力";
            // 
            // tsDoughnutRadius
            // 
            this.tsDoughnutRadius.AutoSize = false;
            this.tsDoughnutRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsDoughnutRadius.Items.AddRange(new object[] {
            "0.2",
            "0.4",
            "0.6",
            "0.8",
            "1"});
            this.tsDoughnutRadius.Name = "tsDoughnutRadius";
            this.tsDoughnutRadius.Size = new System.Drawing.Size(50, 25);
            this.tsDoughnutRadius.SelectedIndexChanged += new System.EventHandler(this.tsDoughnutRadius_SelectedIndexChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(32, 22);
            this.toolStripLabel3.Text = "图例";
            // 
            // tsLegend
            // 
            this.tsLegend.AutoSize = false;
            this.tsLegend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsLegend.Items.AddRange(new object[] {
            "上边",
            "右边",
            "下边",
            "左边",
            "不显示"});
            this.tsLegend.Name = "tsLegend";
            this.tsLegend.Size = new System.Drawing.Size(70, 25);
            this.tsLegend.SelectedIndexChanged += new System.EventHandler(this.tsLegend_SelectedIndexChanged);
            // 
            // plChart
            // 
            this.plChart.AutoScroll = true;
            this.plChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plChart.Location = new System.Drawing.Point(0, 25);
            this.plChart.Name = "plChart";
            this.plChart.Size = new System.Drawing.Size(827, 392);
            this.plChart.TabIndex = 2;
            // 
            // tsBigger
            // 
            this.tsBigger.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBigger.Image = ((System.Drawing.Image)(resources.GetObject("tsBigger.Image")));
            this.tsBigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBigger.Name = "tsBigger";
            this.tsBigger.Size = new System.Drawing.Size(36, 22);
            this.tsBigger.Text = "放大";
            this.tsBigger.Click += new System.EventHandler(this.tsBigger_Click);
            // 
            // tsSmaller
            // 
            this.tsSmaller.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSmaller.Image = ((System.Drawing.Image)(resources.GetObject("tsSmaller.Image")));
            this.tsSmaller.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSmaller.Name = "tsSmaller";
            this.tsSmaller.Size = new System.Drawing.Size(36, 22);
            this.tsSmaller.Text = "缩小";
            this.tsSmaller.Click += new System.EventHandler(this.tsSmaller_Click);
            // 
            // tsBacknormal
            // 
            this.tsBacknormal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsBacknormal.Image = ((System.Drawing.Image)(resources.GetObject("tsBacknormal.Image")));
            this.tsBacknormal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBacknormal.Name = "tsBacknormal";
            this.tsBacknormal.Size = new System.Drawing.Size(36, 22);
            this.tsBacknormal.Text = "还原";
            this.tsBacknormal.Click += new System.EventHandler(this.tsBacknormal_Click);
            // 
            // tsXtoY
            // 
            this.tsXtoY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsXtoY.Image = ((System.Drawing.Image)(resources.GetObject("tsXtoY.Image")));
            this.tsXtoY.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsXtoY.Name = "tsXtoY";
            this.tsXtoY.Size = new System.Drawing.Size(36, 22);
            this.tsXtoY.Text = "转置";
            this.tsXtoY.Click += new System.EventHandler(this.tsXtoY_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(36, 22);
            this.toolStripButton5.Text = "高级";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(72, 22);
            this.toolStripButton6.Text = "图片另存为";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            // 
            // ts3D
            // 
            this.ts3D.BackColor = System.Drawing.SystemColors.Control;
            this.ts3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ts3D.Image = ((System.Drawing.Image)(resources.GetObject("ts3D.Image")));
            this.ts3D.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ts3D.Name = "ts3D";
            this.ts3D.Size = new System.Drawing.Size(36, 22);
            this.ts3D.Text = "三维";
            this.ts3D.Click += new System.EventHandler(this.ts3D_Click);
            // 
            // tsValue
            // 
            this.tsValue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsValue.Image = ((System.Drawing.Image)(resources.GetObject("tsValue.Image")));
            this.tsValue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsValue.Name = "tsValue";
            this.tsValue.Size = new System.Drawing.Size(48, 22);
            this.tsValue.Text = "显示值";
            this.tsValue.Click += new System.EventHandler(this.tsValue_Click);
            // 
            // ChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.plChart);
            this.Controls.Add(this.菜单栏toolStrip);
            this.Name = "ChartControl";
            this.Size = new System.Drawing.Size(827, 417);
            this.contextMenuStrip1.ResumeLayout(false);
            this.菜单栏toolStrip.ResumeLayout(false);
            this.菜单栏toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion


        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 图表类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStrip 菜单栏toolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox tsChartType;
        private System.Windows.Forms.ToolStripLabel tsStacklb;
        private System.Windows.Forms.ToolStripComboBox tsStack;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox tsLegend;
        private System.Windows.Forms.ToolStripButton tsBigger;
        private System.Windows.Forms.ToolStripButton tsSmaller;
        private System.Windows.Forms.ToolStripButton tsBacknormal;
        private System.Windows.Forms.ToolStripButton tsXtoY;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripMenuItem 直方图ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 条形图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 饼形图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 线形图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 面积图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 区域图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 点阵图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 雷达图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 极地图ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 图表选项ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 项宽度ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem 项样式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 圆柱体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 立方体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调色板ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem berryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brightPastelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chocolateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem earthTonesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fireToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem grayscaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pastelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem seagreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem semiTransparentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 调整大小ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 放大50ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 放大20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 放大10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 缩小10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 图例ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工作区ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 三维ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 缩小205ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 缩小50ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 隐藏标题ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 无ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 排列方式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 垂直排列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水平排列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 表格排列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 主背景色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 次背景色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 填充类型ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 影线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem d3DFFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem cBB44ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dD2222ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bD56FToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bB74ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dEEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fFCCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eE1196ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem d3DFF0ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem cBB44ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dD2222ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bD56FToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem bB74ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dEEToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fFCCToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem eE1196ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cCToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 无ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 左右ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 上下ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 中心ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 左对角ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 右对角ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水平居中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 垂直居中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 无ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem backwardDiagonalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem crossToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkDownwardDiagonalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkUpwardDiagonalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darkVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashedDownwardDiagonalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashedHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashedUpwardDiagonalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dashedVerticaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 标签分隔符ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem 隐藏数据标签ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem 三维显示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ts3D;
        private System.Windows.Forms.ToolStripButton tsValue;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Panel plChart;
        private System.Windows.Forms.ToolStripMenuItem 图表选项ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripLabel tsDoughnutRadiuslb;
        private System.Windows.Forms.ToolStripComboBox tsDoughnutRadius;
        private System.Windows.Forms.ToolStripMenuItem 半径比例toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 排列方式toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 簇柱排列ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem17;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem19;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem20;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem22;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem23;
         private System.Windows.Forms.ToolStripMenuItem 网格ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 层叠ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 台阶ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 图表选项ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 曲线拉力ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem25;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem26;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem27;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem28;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem29;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem30;
        private System.Windows.Forms.ToolStripMenuItem 顿号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 星号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 横ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 竖ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具栏可见ToolStripMenuItem;
    }
}
