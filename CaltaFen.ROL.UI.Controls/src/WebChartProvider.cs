/*
 * Supplies chart settings for a web chart. WebChartProvider creates a default ChartSetting on
 * first read and ignores null assignments, so callers always get a usable setting. ChartSetting's
 * constructor fills every option with a default, and ChartItemSetting describes one row or column
 * series whose gradient end color is taken from a fixed palette by index.
 */
using System;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebChartProvider : IWebChartProvider
    {
        #region IWebChartProvider 成员

        public bool ReLoad { get; set; }

        public bool IsPreview { get; set; }

        public string DataKey
        {
            get;
            set;
        }
        /// <summary>
        /// Backing field for ChartSetting; it stays null until the getter or setter first fills it.
        /// </summary>
        private ChartSetting __ChartSetting;

        public ChartSetting ChartSetting
        {
            // Creates the default setting lazily, so repeated reads return the same object.
            get
            {
                if (__ChartSetting == null)
                    __ChartSetting = new ChartSetting();
                return __ChartSetting;
            }
            // A null assignment is ignored, which keeps the property from ever returning null; to
            // reset it, assign a new ChartSetting.
            set
            {
                if (value != null)
                    __ChartSetting = value;
            }
        }
        #endregion
    }

    [Serializable]
    public class ChartSetting
    {
        /// <summary>
        /// Defaults: a VerticalBar chart of 500 by 300 at opacity 1, TextAngle 30, LevelSplit "/",
        /// cutline and labels shown, grid hidden, and both backgrounds filled with a White to Blue
        /// gradient in direction 6.
        /// </summary>
        public ChartSetting()
        {
            ChartType = ChartType.VerticalBar;
            IsViewCutline = true;
            CutlinePosition = 1;
            IsViewLable = true;
            LableContentType = 1;
            IsViewAxis = true;
            IsViewAsShort = false;
            IsValueViewAsPercent = false;
            IsViewGrid = false;
            StackPosition = 2;
            ChartStyle = 1;
            TextAngle = 30;
            LevelSplit = "/";
            Width = 500;
            Height = 300;
            Opacity = 1f;

            // The series settings start as empty arrays, so code reading them can loop without a
            // null check; they are not sized to any data.
            RowSettings = new ChartItemSetting[0];
            ColSettings = new ChartItemSetting[0];

            // Each title gets its own instance, so changing one title does not affect the others.
            MainTitle = new ChartTitleSetting();
            XTitle = new ChartTitleSetting();
            YTitle = new ChartTitleSetting();

            // The master and panel backgrounds share the same defaults but are separate
            // properties, so changing one leaves the other as it is.
            IsFillMasterBg = true;
            MasterFillColorStart = "White";
            MasterFillColorEnd = "Blue";
            MasterFillDirection = 6;

            IsFillPanelBg = true;
            PanelFillColorStart = "White";
            PanelFillColorEnd = "Blue";
            PanelFillDirection = 6;
        }

        /// <summary>
        /// 图表类型
        /// </summary>
        public ChartType ChartType { get; set; }

        /// <summary>
        /// 图表分割线
        /// </summary>
        public bool IsViewCutline { get; set; }

        /// <summary>
        /// 分割线位置
        /// <para>1 左边</para>
        /// <para>2 右边</para>
        /// <para>3 上边</para>
        /// <para>4 下边</para>
        /// </summary>
        public int CutlinePosition { get; set; }

        /// <summary>
        /// 显示数据
        /// </summary>
        public bool IsViewLable { get; set; }

        /// <summary>
        /// 显示数据
        /// <para>1 图示名称</para>
        /// <para>2 数值</para>
        /// <para>3 名称和数值</para>
        /// </summary>
        public int LableContentType { get; set; }

        /// <summary>
        /// 坐标轴
        /// <para>表示在折线图，面板图和XY散点图显示坐标轴（缺省）；'true'表示显示，'false'表示不显示。</para>
        /// </summary>
        public bool IsViewAxis { get; set; }

        /// <summary>
        /// 小整数
        /// <para>'true'('1')表示以整数显示；'false'('0',缺省)表示以最小单位数显示。</para>
        /// </summary>
        public bool IsViewAsShort { get; set; }

        /// <summary>
        /// 百分比
        /// <para>当dislayValue为1时可用，'true'('1')表示以百分比显示，'false'('0',缺省)表示不以百分比显示。</para>
        /// </summary>
        public bool IsValueViewAsPercent { get; set; }

        /// <summary>
        /// 网格
        /// <para>'true'('1')表示在图表内部显示网格线，'false'('0',缺省)表示不在图表内部显示网格线。</para>
        /// </summary>
        public bool IsViewGrid { get; set; }

        /// <summary>
        /// 比较方式(对横向竖形图有影响)
        /// <para>'true'('1')表示对比比较，'false'('0',缺省)表示堆积比较。</para>
        /// </summary>
        public int StackPosition { get; set; }

        /// <summary>
        /// 样式
        /// <para>0 Excel样式</para>
        /// <para>1 立体样式</para>
        /// </summary>
        public int ChartStyle { get; set; }

        /// <summary>
        /// 标签角度
        /// </summary>
        public int TextAngle { get; set; }

        /// <summary>
        /// 级次分隔符
        /// </summary>
        public string LevelSplit { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 不透明度
        /// <para>范围在0-1之间，1为默认值时不透明</para>
        /// </summary>
        public float Opacity { get; set; }

        /// <summary>
        /// 行设置
        /// </summary>
        public ChartItemSetting[] RowSettings { get; set; }

        /// <summary>
        /// 列设置
        /// </summary>
        public ChartItemSetting[] ColSettings { get; set; }

        /// <summary>
        /// 图表主标题
        /// </summary>
        public ChartTitleSetting MainTitle { get; set; }

        /// <summary>
        /// X轴标题
        /// </summary>
        public ChartTitleSetting XTitle { get; set; }

        /// <summary>
        /// Y轴标题
        /// </summary>
        public ChartTitleSetting YTitle { get; set; }

        /// <summary>
        /// 填充背景
        /// </summary>
        public bool IsFillMasterBg { get; set; }

        /// <summary>
        /// 渐变开始色
        /// </summary>
        public string MasterFillColorStart { get; set; }

        /// <summary>
        /// 渐变结束色
        /// </summary>
        public string MasterFillColorEnd { get; set; }

        /// <summary>
        /// 渐变方向
        /// </summary>
        public int MasterFillDirection { get; set; }

        /// <summary>
        /// 填充背景
        /// </summary>
        public bool IsFillPanelBg { get; set; }

        /// <summary>
        /// 渐变开始色
        /// </summary>
        public string PanelFillColorStart { get; set; }

        /// <summary>
        /// 渐变结束色
        /// </summary>
        public string PanelFillColorEnd { get; set; }

        /// <summary>
        /// 渐变方向
        /// </summary>
        public int PanelFillDirection { get; set; }
    }

    [Serializable]
    public class ChartItemSetting
    {
        /// <summary>
        /// Gradient end colors handed out in order by series index and reused once the index passes
        /// the last of the fourteen entries.
        /// </summary>
        private static readonly string[] defaultcolors = 
        { 
            "#FF0000","#008000","#800000","#808000",
            "#000080","#800080","#808080","#FFFF00",
            "#00FF00","#00FFFF","#FF00FF","#C0C0C0",
            "#0000FF","#008080"
        };

        /// <summary>
        /// Empty title and index 0, so FillColorEnd is the first palette color, #FF0000.
        /// </summary>
        public ChartItemSetting() : this("", 0)
        {
        }

        public ChartItemSetting(string defaultTitle, int index)
        {
            // Title and DefaultTitle both start as the given title.
            Title = DefaultTitle = defaultTitle;
            // A new series fills with a gradient from White to its palette color in direction 6,
            // and its line defaults to symbol type 3 at size 5, smoothed at tension 0.4 with step
            // type 1.
            IsFillColor = true;
            FillColorDirection = 6;
            LineSymbolType = 3;
            LineSymbolSize = 5;
            LineIsViewAsSmooth = true;
            LineSmoothTension = 0.4f;
            LineStepType = 1;
            FillColorStart = "White";
            // The index wraps by remainder: index 15 gives 15 % 14 = 1, which is #008000. A
            // negative index gives a negative remainder, and the array lookup throws.
            FillColorEnd = defaultcolors[index%defaultcolors.Length];
        }
        /// <summary>
        /// 缺省名称
        /// </summary>
        public string DefaultTitle { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 颜色渐变
        /// </summary>
        public bool IsFillColor { get; set; }

        /// <summary>
        /// 渐变开始
        /// </summary>
        public string FillColorStart { get; set; }

        /// <summary>
        /// 渐变结束
        /// </summary>
        public string FillColorEnd { get; set; }

        /// <summary>
        /// 渐变方向
        /// </summary>
        public int FillColorDirection { get; set; }

        /// <summary>
        /// 线型
        /// </summary>
        public int LineSymbolType { get; set; }

        /// <summary>
        /// 线型大小
        /// </summary>
        public int LineSymbolSize { get; set; }

        /// <summary>
        /// 修匀
        /// </summary>
        public bool LineIsViewAsSmooth { get; set; }

        /// <summary>
        /// 修匀张力
        /// </summary>
        public float LineSmoothTension { get; set; }

        /// <summary>
        /// 阶梯形
        /// </summary>
        public int LineStepType { get; set; }

    }
}
