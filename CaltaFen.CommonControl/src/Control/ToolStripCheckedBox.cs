/*
 * Hosts a WinForms CheckBox as a ToolStrip or StatusStrip item, and its Checked, CheckState and
 * ThreeState properties read and write straight through to the hosted box. The constructor hooks
 * private handlers to the box's two change events. Each handler re-raises its event through a
 * delegate field that the matching public event adds to and removes from. Subscribers get the
 * inner CheckBox as sender, not this item.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CaltaFen.CommonControl.Control
{
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripCheckedBox : ToolStripControlHost
	{
        private System.EventHandler m_CheckedChanged;
        private System.EventHandler m_CheckStateChanged;
        public ToolStripCheckedBox()
            : base(new System.Windows.Forms.CheckBox())
        {
            // A transparent background lets the strip's own background show behind the box.
            this.Control.BackColor = Color.Transparent;
            ((System.Windows.Forms.CheckBox)this.Control).CheckedChanged += new System.EventHandler(this.ToolStripCheckedBox_CheckedChanged);
            ((System.Windows.Forms.CheckBox)this.Control).CheckStateChanged += new System.EventHandler(this.ToolStripCheckedBox_CheckStateChanged);
        }

        /// <summary>
        /// Relays the inner box's event unchanged, so the sender is the CheckBox; the null check
        /// skips the call when nobody has subscribed.
        /// </summary>
        private void ToolStripCheckedBox_CheckStateChanged(object sender, System.EventArgs e)
        {
            if(this.m_CheckStateChanged != null)
            {
                this.m_CheckStateChanged(sender , e);
            }
        }

        private void ToolStripCheckedBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if(this.m_CheckedChanged != null)
            {
                this.m_CheckedChanged(sender , e);
            }
        }
        
        public bool Checked
        {
            get { return ((CheckBox)this.Control).Checked; }
            set { ((CheckBox)this.Control).Checked = value; }
        }


        
        /// <summary>
        /// These accessors keep handlers in m_CheckedChanged, which the private relay handler
        /// invokes when the hosted box raises its event.
        /// </summary>
        public event System.EventHandler CheckedChanged
        {
            add
            {
                this.m_CheckedChanged += value;
            }
            remove
            {
                this.m_CheckedChanged -= value;
            }
        }
        
        public event System.EventHandler CheckStateChanged
        {
            add
            {
                this.m_CheckStateChanged += value;
            }
            remove
            {
                this.m_CheckStateChanged -= value;
            }
        }

        /// <summary>
        /// Only when this is true can CheckState take the Indeterminate value.
        /// </summary>
        public  bool ThreeState
        {
            get { return ((CheckBox)this.Control).ThreeState; }
            set { ((CheckBox)this.Control).ThreeState = value; }
        }

        /// <summary>
        /// The hosted CheckBox reports Checked as true for both Checked and Indeterminate, so use
        /// CheckState to tell them apart.
        /// </summary>
        public CheckState CheckState
        {
            get { return ((CheckBox)this.Control).CheckState; }
            set { ((CheckBox)this.Control).CheckState = value; }
        } 
	}
}
