/*
 * Turns a choice string into chart settings. Each static method takes a setting object or an axis
 * plus one string, switches on that string, assigns the matching option and returns the object it
 * was given. A string that matches no case, including null (a C# string switch compares it without
 * throwing), leaves the object unchanged and still returns it. Because every method returns its
 * input, calls can be nested to apply several choices to one setting in turn. Matching is exact
 * and case-sensitive, so callers must pass the labels word for word.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Chart.Window.Settings;
using System.Windows.Forms.DataVisualization.Charting;


namespace CaltaFen.ROL.CS.Chart
{
    /// <summary>
    /// The class has only static methods and no state, so the methods can be called in any order. A
    /// later call on the same member overwrites an earlier one: ColorSet with "Fire" and then
    /// "Light" leaves the Light palette.
    /// </summary>
    public class ChartSet
    {
        /// <summary>
        /// 修改图表颜色方案
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting ColorSet(MSChartSetting st, string cl)
        {
            // Each accepted name is spelled exactly like the ChartColorPalette member it selects,
            // so "Excel" sets the Excel palette. Any other name, including a differently cased one
            // such as "excel", leaves Main.Palette as it was.
            switch (cl)
            {
                case "None":
                    st.Main.Palette = ChartColorPalette.None;
                    break;
                case "Bright":
                    st.Main.Palette = ChartColorPalette.Bright;
                    break;
                case "BrightPastel":
                    st.Main.Palette = ChartColorPalette.BrightPastel;
                    break;
                case "Chocolate":
                    st.Main.Palette = ChartColorPalette.Chocolate;
                    break;
                case "EarthTones":
                    st.Main.Palette = ChartColorPalette.EarthTones;
                    break;
                case "Excel":
                    st.Main.Palette = ChartColorPalette.Excel;
                    break;
                case "Fire":
                    st.Main.Palette = ChartColorPalette.Fire;
                    break;
                case "Grayscale":
                    st.Main.Palette = ChartColorPalette.Grayscale;
                    break;
                case "Light":
                    st.Main.Palette = ChartColorPalette.Light;
                    break;
                case "Pastel":
                    st.Main.Palette = ChartColorPalette.Pastel;
                    break;
                case "SeaGreen":
                    st.Main.Palette = ChartColorPalette.SeaGreen;
                    break;
                case "SemiTransparent":
                    st.Main.Palette = ChartColorPalette.SemiTransparent;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 设置图例位置
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting Legendset(MSChartSetting st, string cl)
        {
            // Two sets of labels are accepted. The first five cases and the last five map, in the
            // same order, to Top, Right, Left, Bottom and None, so either wording gives the same
            // MSChartLegendPosition.
            switch (cl)
            {
                case "上边":
                    st.Legend.Position = MSChartLegendPosition.Top;
                    break;
                case "右边":
                    st.Legend.Position = MSChartLegendPosition.Right;
                    break;
                case "左边":
                    st.Legend.Position = MSChartLegendPosition.Left;
                    break;
                case "下边":
                    st.Legend.Position = MSChartLegendPosition.Bottom;
                    break;
                case "不显示":
                    st.Legend.Position = MSChartLegendPosition.None;
                    break;
                case "顶部":
                    st.Legend.Position = MSChartLegendPosition.Top;
                    break;
                case "右侧":
                    st.Legend.Position = MSChartLegendPosition.Right;
                    break;
                case "左侧":
                    st.Legend.Position = MSChartLegendPosition.Left;
                    break;
                case "底部":
                    st.Legend.Position = MSChartLegendPosition.Bottom;
                    break;
                case "不设置":
                    st.Legend.Position = MSChartLegendPosition.None;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 设置图例的方式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting Legendset1(MSChartSetting st, string cl)
        {
            // Stacked case labels let a long and a short label choose the same LegendStyle, giving
            // three styles from six accepted strings. An unmatched string keeps the current
            // Legend.Style.
            switch (cl)
            {
                case "垂直排列":
                case "列":
                    st.Legend.Style = LegendStyle.Column;
                    break;
                case "水平排列":
                case "行":
                    st.Legend.Style = LegendStyle.Row;
                    break;
                case "表格排列":
                case "表格":
                    st.Legend.Style = LegendStyle.Table;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting BackColor(MSChartSetting st, string cl)
        {
            // Only these ten literal colour strings are accepted, and each case text is the same
            // as its constructor argument, so a new colour needs its own case. A valid hex string
            // that is not listed, or a listed value in lower case such as "#d3dff0", changes
            // nothing.
            switch (cl)
            {
                case "#D3DFF0":
                    st.Main.BackColor = new MSChartColor("#D3DFF0");
                    break;
                case "#808080":
                    st.Main.BackColor = new MSChartColor("#808080");
                    break;
                case "#8CBB44":
                    st.Main.BackColor = new MSChartColor("#8CBB44");
                    break;
                case "#DD2222":
                    st.Main.BackColor = new MSChartColor("#DD2222");
                    break;
                case "#2BD56F":
                    st.Main.BackColor = new MSChartColor("#2BD56F");
                    break;
                case "#44BB74":
                    st.Main.BackColor = new MSChartColor("#44BB74");
                    break;
                case "#113DEE":
                    st.Main.BackColor = new MSChartColor("#113DEE");
                    break;
                case "#DDFFCC":
                    st.Main.BackColor = new MSChartColor("#DDFFCC");
                    break;
                case "#EE1196":
                    st.Main.BackColor = new MSChartColor("#EE1196");
                    break;
                case "#3370CC":
                    st.Main.BackColor = new MSChartColor("#3370CC");
                    break;
            }
            return st;
        }
        /// <summary>
        /// 次要颜色
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting BackSecondaryColor(MSChartSetting st, string cl)
        {
            // Accepts exactly the same ten strings as BackColor but writes
            // Main.BackSecondaryColor, so both colours can be chosen from one list of strings.
            // Unmatched input leaves the secondary colour unchanged.
            switch (cl)
            {
                case "#D3DFF0":
                    st.Main.BackSecondaryColor = new MSChartColor("#D3DFF0");
                    break;
                case "#808080":
                    st.Main.BackSecondaryColor = new MSChartColor("#808080");
                    break;
                case "#8CBB44":
                    st.Main.BackSecondaryColor = new MSChartColor("#8CBB44");
                    break;
                case "#DD2222":
                    st.Main.BackSecondaryColor = new MSChartColor("#DD2222");
                    break;
                case "#2BD56F":
                    st.Main.BackSecondaryColor = new MSChartColor("#2BD56F");
                    break;
                case "#44BB74":
                    st.Main.BackSecondaryColor = new MSChartColor("#44BB74");
                    break;
                case "#113DEE":
                    st.Main.BackSecondaryColor = new MSChartColor("#113DEE");
                    break;
                case "#DDFFCC":
                    st.Main.BackSecondaryColor = new MSChartColor("#DDFFCC");
                    break;
                case "#EE1196":
                    st.Main.BackSecondaryColor = new MSChartColor("#EE1196");
                    break;
                case "#3370CC":
                    st.Main.BackSecondaryColor = new MSChartColor("#3370CC");
                    break;
            }
            return st;
        }
        /// <summary>
        /// 颜色渐变
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting BackGradientStyle(MSChartSetting st, string cl)
        {
            // Eight labels map to GradientStyle values. The first selects GradientStyle.None,
            // which is the only way to turn a gradient off again, since an unknown label leaves
            // the previous style in place.
            switch (cl)
            {
                case "无":
                    st.Main.BackGradientStyle = GradientStyle.None;
                    break;
                case "左右":
                    st.Main.BackGradientStyle = GradientStyle.LeftRight;
                    break;
                case "上下":
                    st.Main.BackGradientStyle = GradientStyle.TopBottom;
                    break; ;
                case "中心":
                    st.Main.BackGradientStyle = GradientStyle.Center;
                    break;
                case "左对角":
                    st.Main.BackGradientStyle = GradientStyle.DiagonalLeft;
                    break;
                case "右对角":
                    st.Main.BackGradientStyle = GradientStyle.DiagonalRight;
                    break;
                case "水平居中":
                    st.Main.BackGradientStyle = GradientStyle.HorizontalCenter;
                    break;
                case "垂直居中":
                    st.Main.BackGradientStyle = GradientStyle.VerticalCenter;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 颜色填充
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting BackHatchStyle(MSChartSetting st, string cl)
        {
            // The first case uses a label and sets ChartHatchStyle.None. Every other string is the
            // name of the ChartHatchStyle member it selects, so only these seven hatch styles can
            // be reached here, and any other name keeps the current hatch.
            switch (cl)
            {
                case "无":
                    st.Main.BackHatchStyle = ChartHatchStyle.None;
                    break;
                case "BackwardDiagonal":
                    st.Main.BackHatchStyle = ChartHatchStyle.BackwardDiagonal;
                    break;
                case "Cross":
                    st.Main.BackHatchStyle = ChartHatchStyle.Cross;
                    break; ;
                case "DarkDownwardDiagonal":
                    st.Main.BackHatchStyle = ChartHatchStyle.DarkDownwardDiagonal;
                    break;
                case "DarkHorizontal":
                    st.Main.BackHatchStyle = ChartHatchStyle.DarkHorizontal;
                    break;
                case "DarkUpwardDiagonal":
                    st.Main.BackHatchStyle = ChartHatchStyle.DarkUpwardDiagonal;
                    break;
                case "DarkVertical":
                    st.Main.BackHatchStyle = ChartHatchStyle.DarkVertical;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 设置目录样式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting LevelSplit(MSChartSetting st, string cl)
        {
            // Each label carries its separator in parentheses, and the method stores only that
            // separator in Main.LevelSplit. For example, the label ending in "(,)" stores ",".
            // Unmatched labels keep the previous separator.
            switch (cl)
            {
                case "左斜杠(/)":
                    st.Main.LevelSplit = "/";
                    break;
                // The backslash is escaped in source, so at run time both the expected label and
                // the stored separator contain a single backslash character. A caller passing two
                // backslashes will not match.
                case "右斜杠(\\)":
                    st.Main.LevelSplit = "\\";
                    break;
                case "逗号(,)":
                    st.Main.LevelSplit = ",";
                    break;
                case "分号(;)":
                    st.Main.LevelSplit = ";";
                    break; ;
                // This separator is one full-width, non-ASCII character, unlike the ASCII
                // separators stored by the other eight cases.
                case "顿号(、)":
                    st.Main.LevelSplit = "、";
                    break;
                case "星号(*)":
                    st.Main.LevelSplit = "*";
                    break;
                case "点(.)":
                    st.Main.LevelSplit = ".";
                    break;
                case "横(-)":
                    st.Main.LevelSplit = "-";
                    break;
                case "竖(|)":
                    st.Main.LevelSplit = "|";
                    break;
            }
            return st;
        }
        /// <summary>
        /// 转换图表
        /// </summary>
        /// <param name="st"></param>
        /// <param name="ss"></param>
        /// <returns></returns>
        public static MSChartSetting ChangeChart(MSChartSetting st, string ss)
        {
            // Nine labels select nine MSChartType values. The parameter is named ss instead of cl
            // but is matched the same way, and an unmatched label keeps Main.ChartType.
            switch (ss)
            {
                case "直方图":
                    st.Main.ChartType = MSChartType.Column;
                    break;
                case "饼形图":
                    st.Main.ChartType = MSChartType.Pie;
                    break;
                case "条形图":
                    st.Main.ChartType = MSChartType.Bar;
                    break;
                case "线形图":
                    st.Main.ChartType = MSChartType.Line;
                    break;
                case "面积图":
                    st.Main.ChartType = MSChartType.Area;
                    break;
                case "区域图":
                    st.Main.ChartType = MSChartType.Range;
                    break;
                case "点阵图":
                    st.Main.ChartType = MSChartType.Point;
                    break;
                case "雷达图":
                    st.Main.ChartType = MSChartType.Radar;
                    break;
                case "极地图":
                    st.Main.ChartType = MSChartType.Polar;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 循环叠加
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting Stack(MSChartSetting st, string cl)
        {
            // Three labels set Main.StackedType to Stacked, Stacked100 or None. The label for
            // Stacked100 must include the percent sign to match.
            switch (cl)
            {
                case "叠加":
                    st.Main.StackedType = StackedType.Stacked;
                    break;
                case "叠加100%":
                    st.Main.StackedType = StackedType.Stacked100;
                    break;
                case "不叠加":
                    st.Main.StackedType = StackedType.None;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 绘图样式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting DrawingStyle(MSChartSetting st, string cl)
        {
            // Only two drawing styles can be reached, and they are written to the BarAndColumn
            // group rather than Main. Any other label keeps the current style.
            switch (cl)
            {
                case "圆柱":
                    st.BarAndColumn.DrawingStyle = MSChartDrawingStyle.Cylinder;
                    break;
                case "立方体":
                    st.BarAndColumn.DrawingStyle = MSChartDrawingStyle.Square;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 添加光泽
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting LightStyle(MSChartSetting st, string cl)
        {
            // The three accepted strings are the member names of the charting LightStyle enum, and
            // the chosen value is written to Area.LightStyle.
            switch (cl)
            {
                case "None":
                    // The enum is written with its full namespace because, inside ChartSet, the
                    // simple name LightStyle resolves to this method and not to the charting enum.
                    // Shortening it to LightStyle.None would not compile.
                    st.Area.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.None;
                    break;
                case "Simplistic":
                    st.Area.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Simplistic;
                    break;
                case "Realistic":
                    st.Area.LightStyle = System.Windows.Forms.DataVisualization.Charting.LightStyle.Realistic;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 绘制图例样式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting TableStyle(MSChartSetting st, string cl)
        {
            // Three labels write Legend.TableStyle: the first selects Auto, the second Tall and
            // the third Wide. Unmatched input keeps the current value.
            switch (cl)
            {
                case "自动":
                    st.Legend.TableStyle = LegendTableStyle.Auto;
                    break;
                case "行优先":
                    st.Legend.TableStyle = LegendTableStyle.Tall;
                    break;
                case "列优先":
                    st.Legend.TableStyle = LegendTableStyle.Wide;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 标签类型
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting PieLableStyle(MSChartSetting st, string cl)
        {
            // Writes PieAndDoughnut.PieLableStyle with Inside, Outside or Disabled. The third
            // label hides the labels by selecting Disabled.
            switch (cl)
            {
                case "内侧":
                    st.PieAndDoughnut.PieLableStyle = MSChartPieLabelStyle.Inside;
                    break;
                case "外侧":
                    st.PieAndDoughnut.PieLableStyle = MSChartPieLabelStyle.Outside;
                    break;
                case "隐藏":
                    st.PieAndDoughnut.PieLableStyle = MSChartPieLabelStyle.Disabled;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 绘制样式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting PieDrawingStyle(MSChartSetting st, string cl)
        {
            // Three labels select Default, SoftEdge or Concave for PieAndDoughnut.PieDrawingStyle.
            // Other strings keep the current value.
            switch (cl)
            {
                case "默认":
                    st.PieAndDoughnut.PieDrawingStyle = MSChartPieDrawingStyle.Default;
                    break;
                case "柔线":
                    st.PieAndDoughnut.PieDrawingStyle = MSChartPieDrawingStyle.SoftEdge;
                    break;
                case "凹曲线":
                    st.PieAndDoughnut.PieDrawingStyle = MSChartPieDrawingStyle.Concave;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 图形布局
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting Layout(MSChartSetting st, string cl)
        {
            // Writes Grid, Stacked or Steps, one label each, to PieAndDoughnut.Layout. Unmatched
            // input keeps the current layout.
            switch (cl)
            {
                case "网格":
                    st.PieAndDoughnut.Layout = MSChartPieLayout.Grid;
                    break;
                case "层叠":
                    st.PieAndDoughnut.Layout = MSChartPieLayout.Stacked;
                    break;
                case "台阶式":
                    st.PieAndDoughnut.Layout = MSChartPieLayout.Steps;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 显示数据图形
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting RadarDrawingStyle(MSChartSetting st, string cl)
        {
            // Sets Radar.RadarDrawingStyle to Area, Line or Marker from three labels. This method,
            // AreaDrawingStyle and CircularLabelsStyle edit the Radar group only and never touch
            // Main.ChartType, so the chart type must be switched separately with ChangeChart.
            switch (cl)
            {
                case "区域":
                    st.Radar.RadarDrawingStyle = MSChartRadarDrawingStyle.Area;
                    break;
                case "线型":
                    st.Radar.RadarDrawingStyle = MSChartRadarDrawingStyle.Line;
                    break;
                case "标记":
                    st.Radar.RadarDrawingStyle = MSChartRadarDrawingStyle.Marker;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 设置区域样式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting AreaDrawingStyle(MSChartSetting st, string cl)
        {
            // Only two outlines are offered: one label gives MSChartAreaDrawingStyle.Circle and
            // the other gives Polygon, both stored in Radar.AreaDrawingStyle.
            switch (cl)
            {
                case "弧线":
                    st.Radar.AreaDrawingStyle = MSChartAreaDrawingStyle.Circle;
                    break;
                case "直线":
                    st.Radar.AreaDrawingStyle = MSChartAreaDrawingStyle.Polygon;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 设置环形标签样式
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting CircularLabelsStyle(MSChartSetting st, string cl)
        {
            // Three labels pick Circular, Radial or Horizontal for Radar.CircularLabelsStyle.
            // Unmatched input keeps the current value.
            switch (cl)
            {
                case "环状":
                    st.Radar.CircularLabelsStyle = MSChartCircularLabelsStyle.Circular;
                    break;
                case "放射状":
                    st.Radar.CircularLabelsStyle = MSChartCircularLabelsStyle.Radial;
                    break;
                case "水平":
                    st.Radar.CircularLabelsStyle = MSChartCircularLabelsStyle.Horizontal;
                    break;
            }
            return st;
        }
        /// <summary>
        /// 修改图表大小
        /// </summary>
        /// <param name="st"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartSetting Size(MSChartSetting st, string cl)
        {
            // Scales Width and Height by the same factor and truncates each toward zero with the
            // int cast. A 333 by 200 chart enlarged by 50% becomes 499 by 300, since 333 * 1.5 =
            // 499.5. Because of truncation, opposite steps do not cancel: 333 shrunk by 50% is
            // 166, and enlarged by 50% again is 249, not 333. Repeated shrinking reaches 0 (1 *
            // 0.5 truncates to 0), and a size of 0 stays 0 under every factor.
            switch (cl)
            {
                case "放大50%":
                    st.Width = (int)(st.Width * 1.5f);
                    st.Height = (int)(st.Height * 1.5f);
                    break;
                case "放大20%":
                    st.Width = (int)(st.Width * 1.2f);
                    st.Height = (int)(st.Height * 1.2f);
                    break;
                case "放大10%":
                    st.Width = (int)(st.Width * 1.1f);
                    st.Height = (int)(st.Height * 1.1f);
                    break;
                // An odd size loses half a unit here: a width of 201 becomes 100.
                case "缩小50%":
                    st.Width = (int)(st.Width * 0.5f);
                    st.Height = (int)(st.Height * 0.5f);
                    break;
                case "缩小20%":
                    st.Width = (int)(st.Width * 0.8f);
                    st.Height = (int)(st.Height * 0.8f);
                    break;
                case "缩小10%":
                    st.Width = (int)(st.Width * 0.9f);
                    st.Height = (int)(st.Height * 0.9f);
                    break;
            }
            return st;
        }
        /// <summary>
        /// 线路样式
        /// </summary>
        /// <param name="sa"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartAxis LineDashStyle(MSChartAxis sa, string cl)
        {
            // Works on an MSChartAxis instead of a setting and returns that axis. The six accepted
            // strings are the ChartDashStyle member names and style the axis line itself, while
            // GridLineDashStyle uses the same names for the major grid.
            switch (cl)
            {
                case "Solid":
                    sa.LineDashStyle = ChartDashStyle.Solid;
                    break;
                case "NotSet":
                    sa.LineDashStyle = ChartDashStyle.NotSet;
                    break;
                case "Dash":
                    sa.LineDashStyle = ChartDashStyle.Dash;
                    break;
                case "DashDot":
                    sa.LineDashStyle = ChartDashStyle.DashDot;
                    break;
                case "DashDotDot":
                    sa.LineDashStyle = ChartDashStyle.DashDotDot;
                    break;
                case "Dot":
                    sa.LineDashStyle = ChartDashStyle.Dot;
                    break;
            }
            return sa;
        }
        /// <summary>
        /// 设置箭头
        /// </summary>
        /// <param name="sa"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartAxis ArrowStyle(MSChartAxis sa, string cl)
        {
            // Four strings, each spelled like its AxisArrowStyle member, set the axis arrow.
            // "None" selects no arrow, and other strings keep the current arrow.
            switch (cl)
            {
                case "None":
                    sa.ArrowStyle = AxisArrowStyle.None;
                    break;
                case "Triangle":
                    sa.ArrowStyle = AxisArrowStyle.Triangle;
                    break;
                case "SharpTriangle":
                    sa.ArrowStyle = AxisArrowStyle.SharpTriangle;
                    break;
                case "Lines":
                    sa.ArrowStyle = AxisArrowStyle.Lines;
                    break;
            }
            return sa;
        }
        /// <summary>
        /// 设置网格线样式
        /// </summary>
        /// <param name="sa"></param>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static MSChartAxis GridLineDashStyle(MSChartAxis sa, string cl)
        {
            // Accepts the same six names as LineDashStyle in a different order but writes
            // sa.MajorGrid.LineDashStyle. This lets the axis line and its major grid lines be
            // styled separately. The minor grid is not changed here.
            switch (cl)
            {
                case "NotSet":
                    sa.MajorGrid.LineDashStyle = ChartDashStyle.NotSet;
                    break;
                case "Dash":
                    sa.MajorGrid.LineDashStyle = ChartDashStyle.Dash;
                    break;
                case "DashDot":
                    sa.MajorGrid.LineDashStyle = ChartDashStyle.DashDot;
                    break;
                case "DashDotDot":
                    sa.MajorGrid.LineDashStyle = ChartDashStyle.DashDotDot;
                    break;
                case "Dot":
                    sa.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
                    break;
                case "Solid":
                    sa.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
                    break;
            }
            return sa;
        }
    }
}
