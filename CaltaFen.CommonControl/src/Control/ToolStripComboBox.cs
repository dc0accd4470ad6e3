/*
 * Hosts a WinForms ComboBox as a ToolStrip or StatusStrip item with a fixed 100 by 22 size. Its
 * item list, selection, binding-member and style properties pass straight through to the inner
 * ComboBox. The constructor hooks a private handler to the combo's SelectedIndexChanged. That
 * handler relays the event to handlers kept in a delegate field by the public event accessors, so
 * subscribers receive the inner ComboBox as sender.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
namespace CaltaFen.CommonControl.Control
{
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
	public class ToolStripComboBox : ToolStripControlHost
	{
        private System.EventHandler m_SelectedIndexChanged;
        public ToolStripComboBox()
            :base(new ComboBox())
        {
            // AutoSize is turned off first so the explicit size below is kept instead of being
            // replaced by the item's preferred size.
            this.AutoSize = false;
            this.Size = new System.Drawing.Size(100,22);
            ((ComboBox)this.Control).SelectedIndexChanged += new System.EventHandler(ToolStripComboBox_SelectedIndexChanged);
        }

        public event System.EventHandler SelectedIndexChanged
        {
            add
            {
                this.m_SelectedIndexChanged += value;
            }
            remove
            {
                this.m_SelectedIndexChanged -= value;
            }
        }
        /// <summary>
        /// Forwards sender and args as received; without subscribers the field is null and nothing
        /// is called.
        /// </summary>
        private void ToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.m_SelectedIndexChanged != null)
            {
                this.m_SelectedIndexChanged(sender,e);
            }
        }
        /// <summary>
        /// Returns the combo's live collection, so adding or removing items here changes the
        /// drop-down list directly.
        /// </summary>
        public ComboBox.ObjectCollection Items
        {
            get{return ((ComboBox)this.Control).Items;}
        }
        public virtual object SelectedItem
        {
            get{return ((ComboBox)this.Control).SelectedItem;}
            set{((ComboBox)this.Control).SelectedItem = value;}
        }
        /// <summary>
        /// This is the highlighted part of the editable text portion, not the display text of the
        /// selected item.
        /// </summary>
        public string SelectedText
        {
            get{return ((ComboBox)this.Control).SelectedText;}
            set{((ComboBox)this.Control).SelectedText = value;}
        }
        /// <summary>
        /// Names the property of each item whose value is shown in the list; ValueMember likewise
        /// names the property used as the item's value.
        /// </summary>
        public string DisplayMember
        {
            get{return ((ComboBox)this.Control).DisplayMember;}
            set{((ComboBox)this.Control).DisplayMember = value;}
        }

        public string ValueMember
        {
            get{return ((ComboBox)this.Control).ValueMember;}
            set{((ComboBox)this.Control).ValueMember = value;}
        }

        /// <summary>
        /// A value of -1 means no item is selected.
        /// </summary>
        public int SelectedIndex
        {
            get{return ((ComboBox)this.Control).SelectedIndex;}
            set{((ComboBox)this.Control).SelectedIndex = value;}
        }
        /// <summary>
        /// DropDownList stops the user typing free text; only listed items can be chosen.
        /// </summary>
        public ComboBoxStyle DropDownStyle
        {
            get{return ((ComboBox)this.Control).DropDownStyle;}
            set{((ComboBox)this.Control).DropDownStyle = value;}
        }
        public FlatStyle FlatStyle
        {
            get{return ((ComboBox)this.Control).FlatStyle;}
            set{((ComboBox)this.Control).FlatStyle = value;}
        }
        
	}
}
