/*
 * Shows a modal form for a formula and its description, and keeps the trimmed pair when the user
 * confirms a non-blank formula; GetReturn reads that pair afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.ROL.CS.Formula
{
    /// <summary>
    /// 公式的校验类型
    /// </summary>
    public enum CheckExprType
    {
        /// <summary>
        /// 实体筛选公式，如 表[字段]="值" OR 表[字段]="值"
        /// </summary>
        entity,
    }

    /// <summary>
    /// 公式编辑窗口：编辑公式与说明，确定后由 GetReturn 取回 [公式, 说明]
    /// </summary>
    public class FormulaBuilder
    {
        /// <summary>
        /// Starts as two empty strings and is replaced only on success, so after a cancel GetReturn
        /// still gives the previous pair.
        /// </summary>
        private string[] _return = { string.Empty, string.Empty };

        public bool getFormulaForm(int taskId, CheckExprType type, string formula)
        {
            // The form and its controls are disposed when the method returns.
            using (Form form = new Form())
            {
                form.Text = "公式编辑";
                form.ClientSize = new Size(420, 220);
                form.StartPosition = FormStartPosition.CenterParent;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                // A null formula is shown as empty text.
                TextBox text = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = formula ?? string.Empty, ScrollBars = ScrollBars.Vertical };
                TextBox description = new TextBox { Dock = DockStyle.Bottom };
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
                Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(text);
                form.Controls.Add(description);
                form.Controls.Add(new Label { Text = "说明：", Dock = DockStyle.Bottom });
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                // Enter triggers OK and Esc triggers Cancel. OK with a blank formula counts as a
                // failure and keeps the old result.
                if (form.ShowDialog() != DialogResult.OK || text.Text.Trim().Length == 0)
                {
                    return false;
                }
                // Element 0 is the formula and element 1 is the description.
                _return = new[] { text.Text.Trim(), description.Text.Trim() };
                return true;
            }
        }

        public string[] GetReturn()
        {
            return _return;
        }
    }
}
