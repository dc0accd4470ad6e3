/*
 * Holds a chart title's settings, a default text and a user text, plus its font name, bold and
 * italic flags and point size. It is marked serializable.
 */
using System;

namespace CaltaFen.ROL.UI.Controls {
    [System.Serializable]
    public class ChartTitleSetting {
        /// <summary>
        /// Both texts start as empty strings rather than null. The title is plain by default, at
        /// size 20 in the given default font.
        /// </summary>
        public ChartTitleSetting() {
            DefaultText = "";
            Text = "";
            FontName = "宋体";
            Bold = false;
            Italic = false;
            Size = 20;
        }
      

        /// <summary>
        /// 系统默认
        /// </summary>
        public string DefaultText { get; set; }

        /// <summary>
        /// 用户自定义
        /// </summary>
        public string Text { get; set; }

        public string FontName { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public int Size { get; set; }
    }
}
