using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaltaFen.XBRL.Core.Forms
{
	public class ComboBoxEx : ComboBox
	{
		private const int WM_PARENTNOTIFY = 0x0210;
		// WM_CREATE (low word) sent for the child with id 1000 (high word)
		private const int LISTBOX_CREATED = 0x03E80001;

		private SubWindow m_SubWindow;
		private IContainer components;

        public ComboBoxEx()
            : base()
        { }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PARENTNOTIFY &&
                m.WParam == (IntPtr)LISTBOX_CREATED)
            {
				SubWindow w = new SubWindow();
				w.Owner = this;
				w.AssignHandle(m.LParam);
				m_SubWindow = w;
            }
            base.WndProc(ref m);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Let go of the sub window
				if (m_SubWindow != null)
					m_SubWindow.DestroyHandle();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
