/*
 * Describes one panel in a panel container: its name, title, content URL, position and size,
 * title-bar buttons and display flags. WebPanelContainerProvider carries arrays of these as the
 * full layout and as add and update sets.
 */
namespace CaltaFen.ROL.UI.Controls
{
    public class PanelDefine
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public object Tag { get; set; }
        public TitleButtonDefine[] TitleButtons { get; set; }        
        public int Width { get; set; }
        public int Height { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public bool IsViewCloseButton { get; set; }
        public bool IsViewSettingButton { get; set; }
        public bool IsFullScreen { get; set; }
        public bool IsTitleVisible { get; set; }
        /// <summary>
        /// Defaults give a 200 by 200 panel with both the close and the setting buttons shown.
        /// IsFullScreen and IsTitleVisible stay false, and TitleButtons stays null.
        /// </summary>
        public PanelDefine() 
        {
            Height = 200;
            Width = 200;
            IsViewCloseButton = true;
            IsViewSettingButton = true;
        }
        /// <summary>
        /// Chaining to this() sets the defaults first, and the arguments then overwrite them. The
        /// string tag is stored in the object-typed Tag. TitleButtons, IsFullScreen and
        /// IsTitleVisible keep their defaults.
        /// </summary>
        public PanelDefine(string name, string title, string url, string tag, int left, int top, int width, int height, bool isViewCloseButton, bool isViewSettingButton) :this()
        {
            this.Name = name;
            this.Title = title;
            this.Url = url;
            this.Tag = tag;
            this.Left = left;
            this.Top = top;
            this.Height = height;
            this.Width = width;
            this.IsViewCloseButton = isViewCloseButton;
            this.IsViewSettingButton = isViewSettingButton;
        }

    }
}
