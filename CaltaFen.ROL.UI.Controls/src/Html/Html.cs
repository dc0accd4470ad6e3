/*
 * Wraps ready-made HTML fragments in a small type that converts implicitly to string and compares
 * equal to a string or to another Html with the same markup. Each subclass builds its fragment by
 * string concatenation in the constructor and hands it to the base, and none of the shown
 * subclasses changes it afterwards. ImageItemHtml, MenuItemHtml and TreeItemHtml produce a floated
 * image span beside a text span inside a sized div. OptionHtml produces an option element with its
 * value, text and title HTML-encoded.
 */
using System.Web;

namespace CaltaFen.ROL.UI.Controls.Html
{
    /// <summary>
    /// Html类
    /// </summary>
    public class Html
    {
        /// <summary>
        /// Html脚本
        /// </summary>
        protected string _html;
        /// <summary>
        /// Leaves _html null, so ToString and the string conversion yield null and GetHashCode
        /// throws NullReferenceException.
        /// </summary>
        public Html() { }
        public Html(string html)
        {
            this._html = html;
        }

        /// <summary>
        /// Lets an Html be passed wherever a string is expected; a null Html reference throws here
        /// because _html is read through it.
        /// </summary>
        public static implicit operator string(Html html)
        {
            return html._html;
        }
        public override string ToString()
        {
            return this._html;
        }

        public override int GetHashCode()
        {
            return this._html.GetHashCode();
        }
        /// <summary>
        /// Compares markup with ordinal string equality, so new
        /// Html("&lt;b&gt;x&lt;/b&gt;").Equals("&lt;b&gt;x&lt;/b&gt;") is true and any other type,
        /// null included, gives false. In the other direction, string.Equals(object) returns false
        /// because the argument is not a string.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is string)
            {
                return (string)obj == this._html;
            }
            else if (obj is Html)
            {
                return ((Html)obj)._html == _html;
            }
            return false;
        }

    }
    /// <summary>
    /// 带有图片的项目Html
    /// </summary>
    public class ImageItemHtml : Html
    {
        public ImageItemHtml(string text, string imageCss) : this(text, imageCss, 60, 20) { }
        /// <summary>
        /// text and imageCss are inserted verbatim, which lets text carry markup; with width 60 and
        /// height 20 the outer div gets the style 'width:60px;height:20px'.
        /// </summary>
        public ImageItemHtml(string text, string imageCss, int width, int height) : base("<div style='width:" + width + "px;height:" + height + "px'><span style='float:left' class='" + imageCss + "'></span><span style='float:left'>" + text + "</span></div>") { }
    }
    /// <summary>
    /// 菜单项目Html
    /// </summary>
    public class MenuItemHtml : ImageItemHtml
    {
        public MenuItemHtml(string text, string imageCss) : this(text, imageCss, false, 60, 20) { }
        public MenuItemHtml(string text, string imageCss, bool disabled) : this(text, imageCss, disabled, 60, 20) { }
        /// <summary>
        /// When disabled, the text is wrapped in a span with class 'disabled' and then placed in
        /// the ImageItemHtml layout, which works because that layout does not encode text; the
        /// shorter overloads default to enabled and 60 by 20.
        /// </summary>
        public MenuItemHtml(string text, string imageCss, bool disabled, int width, int height) : base(disabled ? "<span class='disabled'>" + text + "</span>" : text, imageCss, width, height) { }
    }
    /// <summary>
    /// 树项目Html
    /// </summary>
    public class TreeItemHtml : Html
    {
        /// <summary>
        /// Uses the same layout as ImageItemHtml but defaults to 100 by 20 pixels.
        /// </summary>
        public TreeItemHtml(string text, string imageCss) : this(text, imageCss, 100, 20) { }
        public TreeItemHtml(string text, string imageCss, int width, int height) : base("<div style='width:" + width + "px;height:" + height + "px'><span style='float:left' class='" + imageCss + "'></span><span style='float:left'>" + text + "</span></div>") { }
    }

    /// <summary>
    /// 列表项目Html
    /// </summary>
    public class OptionHtml : Html
    {
        /// <summary>
        /// value and text are HTML-encoded; selected=true adds the bare 'selected' attribute, and
        /// false leaves only a trailing space in the tag.
        /// </summary>
        public OptionHtml(string text, string value, bool selected) : base("<option value='" + HttpUtility.HtmlEncode(value) + "' " + (selected ? "selected" : "") + ">" + HttpUtility.HtmlEncode(text) + "</option>") { }
        /// <summary>
        /// The encoded title attribute is added only when title is non-empty.
        /// </summary>
        public OptionHtml(string text, string value, bool selected, string title) : base("<option value='" + HttpUtility.HtmlEncode(value) + "' " + (selected ? "selected" : "") + (string.IsNullOrEmpty(title) ? "" : " title='" + HttpUtility.HtmlEncode(title) + "'") + ">" + HttpUtility.HtmlEncode(text) + "</option>") { }
    }
}
