/*
 * The base for the entity selection sub-dialogs. Subclasses add their content to Body and override
 * Accept. The OK button calls Ok, which closes the host form with DialogResult.OK only when Accept
 * returns true. The cancel button is made the host form's CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Window;

namespace CaltaFen.ROL.Client.EntityTree.EntitySelectCtrl
{
    /// <summary>
    /// 实体选择的子界面：内容在上，确定、取消在下。确定时 Accept 返回真才以 OK 关闭窗体。
    /// </summary>
    public class SubDialog : UIControl
    {
        protected readonly Panel Body = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
        /// <summary>
        /// With DialogResult.None, clicking this button does not close the form by itself; Ok
        /// decides after Accept.
        /// </summary>
        private readonly Button _ok = new Button { Text = "确定", DialogResult = DialogResult.None };
        private readonly Button _cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };

        public SubDialog()
        {
            Size = new Size(300, 260);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_ok);
            Controls.Add(Body);
            Controls.Add(buttons);
            _ok.Click += delegate { Ok(); };
        }

        /// <summary>
        /// 确定：Accept 通过时以 OK 关闭
        /// </summary>
        public void Ok()
        {
            if (!Accept())
            {
                return;
            }
            // When the control is not hosted in a form, Ok only runs Accept.
            if (ParentForm != null)
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
        }

        protected virtual bool Accept()
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (ParentForm != null)
            {
                // Set on load, when the control already sits in its form, so Esc closes it with
                // Cancel.
                ParentForm.CancelButton = _cancel;
            }
        }
    }
}
