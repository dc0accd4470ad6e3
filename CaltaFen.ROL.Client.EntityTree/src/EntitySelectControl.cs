/*
 * Hosts an EntitySelect that fills the designer's panel and ties it to the parent form's dialog
 * keys: once the control loads, Enter presses OK and Escape presses Cancel. While the selector's
 * page area reports focus, the Enter default is removed so that key stays with the selector. OK
 * submits the selection before closing the form, and Cancel only closes it.
 */
using System;
using System.Windows.Forms;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.Window;

namespace CaltaFen.ROL.Client.EntityTree
{
    public partial class EntitySelectControl : UIControl
    {
        public EntitySelect EntitySelect { get; set; }

        public EntitySelectControl()
        {
            InitializeComponent();

            this.EntitySelect = new EntitySelect();
            this.EntitySelect.Dock = DockStyle.Fill;
            this.pnlEntitySelect.Controls.Add(this.EntitySelect);
            this.EntitySelect.PageSelectFocusEvent += new EntitySelect.PageSelectFocusHandler(EntitySelect_PageSelectFocusEvent);
        }

        /// <summary>
        /// A true isFocus clears AcceptButton so Enter reaches the selector instead of pressing OK;
        /// false restores btnSubmit as the default.
        /// </summary>
        void EntitySelect_PageSelectFocusEvent(bool isFocus)
        {
            if (isFocus)
            {
                if (this.ParentForm != null)
                    this.ParentForm.AcceptButton = null;
            }
            else
            {
                if (this.ParentForm != null)
                    this.ParentForm.AcceptButton = this.btnSubmit;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.EntitySelect.Submit();

            // Without a parent form, Submit still runs but nothing is closed.
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
                this.ParentForm.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
        }

        private void EntitySelectControl_Load(object sender, EventArgs e)
        {
            // ParentForm is null when the control is hosted without a form, and then Enter and
            // Escape get no default buttons.
            if (this.ParentForm != null)
            {
                this.ParentForm.AcceptButton = this.btnSubmit;
                this.ParentForm.CancelButton = this.btnCancle;
            }
        }
    }
}
