/*
 * A sub-dialog with one text box for search keywords, which closes with OK only when the trimmed
 * text is not empty.
 */
using System.Windows.Forms;

namespace CaltaFen.ROL.Client.EntityTree.EntitySelectCtrl
{
    /// <summary>
    /// 按名称查找：输入以空格分隔的关键字
    /// </summary>
    public class EntitySelectByName : SubDialog
    {
        private readonly TextBox _text = new TextBox { Dock = DockStyle.Top };

        public EntitySelectByName()
        {
            Height = 110;
            Body.Controls.Add(_text);
            Body.Controls.Add(new Label { Text = "名称或代码（以空格分隔）：", Dock = DockStyle.Top });
        }

        public string SearchString
        {
            get { return _text.Text.Trim(); }
            set { _text.Text = value; }
        }

        /// <summary>
        /// Whitespace-only input counts as empty, because SearchString trims.
        /// </summary>
        protected override bool Accept()
        {
            return SearchString.Length > 0;
        }
    }
}
