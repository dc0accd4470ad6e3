/*
 * One row of a tuple's condition editor. The first drop-down lists the candidate child elements.
 * The second lists the codes of the chosen element's type from enumDic, or accepts typed text. The
 * delete button hands the row to its owner. Init must run first: it fills the elements, restores a
 * saved choice, fills the values, and only then makes the value list follow element changes.
 * ElmKey and ElmValue read the current condition.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// One condition of a tuple: a child element and the value it must hold. An element whose
    /// type has a code list offers the codes.
    /// </summary>
    [ToolboxItem(false)]
    public class TupleElmConditonSetCtrl : UserControl
    {
        private ComboBox cmbElm;
        private ComboBox cmbValue;
        private Button btnDel;
        private Dictionary<string, Dictionary<string, string>> _enumDic;
        /// <summary>
        /// The owner's callback that removes a row; it receives this control.
        /// </summary>
        private Action<Control> _delete;

        public TupleElmConditonSetCtrl()
        {
            InitializeComponent();
            cmbElm.Format += delegate(object sender, ListControlConvertEventArgs e)
            {
                Element elm = e.ListItem as Element;
                if (elm != null)
                {
                    e.Value = elm.LabelText;
                }
            };
            cmbValue.Format += delegate(object sender, ListControlConvertEventArgs e)
            {
                if (e.ListItem is KeyValuePair<string, string>)
                {
                    e.Value = ((KeyValuePair<string, string>)e.ListItem).Value;
                }
            };
            // Before Init sets a callback, the button does nothing.
            btnDel.Click += delegate
            {
                if (_delete != null)
                {
                    _delete(this);
                }
            };
        }

        /// <summary>
        /// Offers childList; elmKey and elmValue are the saved condition, or null for a new one.
        /// </summary>
        public void Init(List<Element> childList, string elmKey, string elmValue, Dictionary<string, Dictionary<string, string>> enumDic, Action<Control> delete)
        {
            _enumDic = enumDic;
            _delete = delete;
            cmbElm.Items.Clear();
            // With no saved match, the first element is selected, so a new row starts on it. An
            // empty list gives -1, which means no selection.
            int index = childList.Count > 0 ? 0 : -1;
            for (int i = 0; i < childList.Count; i++)
            {
                cmbElm.Items.Add(childList[i]);
                // If several elements share elmKey, the last of them wins.
                if (childList[i].Key == elmKey)
                {
                    index = i;
                }
            }
            cmbElm.SelectedIndex = index;
            FillValues();
            // The handler is attached after the first selection and the explicit fill, so setting
            // the index above does not fill the values twice.
            cmbElm.SelectedIndexChanged += delegate { FillValues(); };

            if (!string.IsNullOrEmpty(elmValue))
            {
                // The saved value goes in as text first, so a value outside the code list is kept.
                // If it matches a code, that entry is selected and shows its name. For example,
                // saved "01" with codes {"01": "Yes"} shows "Yes", and ElmValue returns "01".
                cmbValue.Text = elmValue;
                foreach (object item in cmbValue.Items)
                {
                    if (((KeyValuePair<string, string>)item).Key == elmValue)
                    {
                        cmbValue.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void FillValues()
        {
            cmbValue.Items.Clear();
            // The text is also cleared, so a value typed for the previous element does not carry
            // over to the new one.
            cmbValue.Text = "";
            Element elm = cmbElm.SelectedItem as Element;
            Dictionary<string, string> codes;
            // Codes are looked up by the element's type name. An element with no type, or a type
            // with no entry, offers free text only.
            if (elm != null && _enumDic != null && !string.IsNullOrEmpty(elm.Type) && _enumDic.TryGetValue(elm.Type, out codes))
            {
                foreach (KeyValuePair<string, string> kv in codes)
                {
                    cmbValue.Items.Add(kv);
                }
            }
        }

        public string ElmKey
        {
            get
            {
                Element elm = cmbElm.SelectedItem as Element;
                return elm == null ? null : elm.Key;
            }
        }

        /// <summary>
        /// The code of a chosen code-list entry, else the typed text.
        /// </summary>
        public string ElmValue
        {
            get
            {
                if (cmbValue.SelectedItem is KeyValuePair<string, string>)
                {
                    return ((KeyValuePair<string, string>)cmbValue.SelectedItem).Key;
                }
                // Typed text is trimmed, and an empty box gives "".
                return cmbValue.Text.Trim();
            }
        }

        private void InitializeComponent()
        {
            this.cmbElm = new ComboBox();
            this.cmbValue = new ComboBox();
            this.btnDel = new Button();
            this.SuspendLayout();
            this.cmbElm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbElm.FormattingEnabled = true;
            this.cmbElm.Location = new Point(3, 3);
            this.cmbElm.Size = new Size(220, 20);
            this.cmbValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbValue.FormattingEnabled = true;
            this.cmbValue.Location = new Point(229, 3);
            this.cmbValue.Size = new Size(220, 20);
            this.btnDel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDel.Location = new Point(455, 2);
            this.btnDel.Size = new Size(23, 23);
            this.btnDel.Text = "×";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.cmbElm);
            this.Controls.Add(this.cmbValue);
            this.Controls.Add(this.btnDel);
            this.Size = new Size(481, 26);
            this.ResumeLayout(false);
        }
    }
}
