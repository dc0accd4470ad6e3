/*
 * Static helpers build a fixed-size modal dialog that asks for one value, either in a text box or
 * in a combo box bound to a string array. Each helper creates a new instance, sets the caption,
 * the prompt and which input is visible, then blocks in ShowDialog. The OK button runs an optional
 * validation callback on the trimmed input and closes with OK only when it passes; otherwise the
 * callback's message appears in a warning box and the dialog stays open. Helpers with an out
 * parameter read the value from the closed form after ShowDialog returns, whichever button closed
 * it.
 */
using System;
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
    /// <summary>
    ///用户内容输入框
    /// </summary>
    public partial class CommonInputDialog : Form
    {
        /// <summary>
        /// 缺省信息
        /// </summary>
        const string m_DefMsg = "请录入值：";
        /// <summary>
        /// 缺省值
        /// </summary>
        const string m_DefValue = "";

        /// <summary>
        /// 缺省标题头
        /// </summary>
        const string m_DefCaption = "用户录入对话框";
        /// <summary>
        /// 值确认回调函数
        /// </summary>
        DelegateOnGetValue m_OnGetValue;
        /// <summary>
        /// 绑定组合值
        /// </summary>
        string[] m_ListValues;

        /// <summary>
        /// 是否是TextBox模式
        /// </summary>
        bool m_TxtBoxVisable;

        /// <summary>
        /// 缺省方式显示
        /// </summary>
        /// <returns></returns>
        public static DialogResult Show()
        {
            // Chains through the shorter overloads to a text-box dialog with the default prompt,
            // an empty default value and no validator.
            return Show(m_DefCaption);
        }

        /// <summary>
        /// 设定标题，其它方式缺省
        /// </summary>
        /// <returns></returns>
        public static DialogResult Show(string caption)
        {
            return Show(caption, m_DefMsg);
        }

        /// <summary>
        /// 设定标题及提示，其它方式缺省
        /// </summary>
        /// <returns></returns>
        public static DialogResult Show(string caption, string msgStr)
        {
            // null binds to the DelegateOnGetValue overload, since an out parameter cannot take
            // it, so only the DialogResult reaches the caller.
            return Show(caption, msgStr, null);
        }

        /// <summary>
        /// 设定标题、提示，获取用户输入值
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="msgStr"></param>
        /// <param name="inputValue"></param>
        /// <returns></returns>
        public static DialogResult Show(string caption, string msgStr, out string inputValue)
        {
            CommonInputDialog dlg = new CommonInputDialog();

            dlg.Text = caption;
            dlg.label1.Text = msgStr;
            dlg.textBoxValue.Visible = true;
            dlg.cmbInput.Visible = false;
            // The flag, not the controls' visibility, makes GetInputValue read the text box;
            // without it the hidden combo box would be read.
            dlg.m_TxtBoxVisable = true;

            // The value is read even after Cancel, so callers check the result before using
            // inputValue.
            DialogResult res = dlg.ShowDialog();
            inputValue = dlg.GetInputValue();
            return res;
        }

        /// <summary>
        /// 设定标题、提示、按钮事件处理，获取用户输入值
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="msgStr"></param>
        /// <param name="onSetValue"></param>
        /// <returns></returns>
        public static DialogResult Show(string caption, string msgStr, DelegateOnGetValue onSetValue)
        {
            return Show(caption, msgStr, m_DefValue, onSetValue);
        }

        /// <summary>
        /// 设定标题、消息、默认值及按钮事件处理函数，获取用户输入值
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="msgStr"></param>
        /// <param name="defValue"></param>
        /// <param name="onSetValue"></param>
        /// <returns></returns>
        public static DialogResult Show(string caption, string msgStr,
            string defValue, DelegateOnGetValue onSetValue)
        {
            CommonInputDialog dlg = new CommonInputDialog();

            // Text-box mode as above; with onSetValue null, OK accepts any text.
            dlg.m_TxtBoxVisable = true;

            dlg.Text = caption;
            dlg.m_OnGetValue = onSetValue;
            dlg.label1.Text = msgStr;
            // defValue pre-fills the box, and the user's edit replaces it.
            dlg.textBoxValue.Text = defValue;
            dlg.textBoxValue.Visible = true;
            dlg.cmbInput.Visible = false;
            return dlg.ShowDialog();
        }

        /// <summary>
        /// 设置标题、消息、默认值及按钮事件处理函数，获取绑定数据的索引
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="msgStr"></param>
        /// <param name="defValue"></param>
        /// <param name="listValues"></param>
        /// <param name="listStyle"></param>
        /// <param name="onSetValue"></param>
        /// <returns></returns>
        public static DialogResult ShowComboBox(string caption, string msgStr,
            string defValue, string[] listValues, bool listStyle, DelegateOnGetValue onSetValue)
        {
            // m_TxtBoxVisable stays false, so GetInputValue reads the combo box text.
            CommonInputDialog dlg = new CommonInputDialog();

            dlg.Text = caption;
            dlg.m_OnGetValue = onSetValue;
            dlg.label1.Text = msgStr;
            dlg.textBoxValue.Text = defValue;
            // Binding the list selects its first item, which would set Text; Text is assigned
            // afterwards so defValue is what the user sees.
            dlg.cmbInput.DataSource = listValues;
            dlg.cmbInput.Text = defValue;
            dlg.cmbInput.Visible = true;
            dlg.textBoxValue.Visible = false;
            // listStyle true limits the answer to list items; false lets the user type any text.
            dlg.cmbInput.DropDownStyle = listStyle ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            return dlg.ShowDialog();
        }

        /// <summary>
        /// 设置标题、消息、默认值，获取用户输入值
        /// </summary>
        /// <param name="caption"></param>
        /// <param name="msgStr"></param>
        /// <param name="defValue"></param>
        /// <param name="listValues"></param>
        /// <param name="listStyle"></param>
        /// <param name="selValue"></param>
        /// <returns></returns>
        public static DialogResult ShowComboBox(string caption, string msgStr,
            string defValue, string[] listValues, bool listStyle, out string selValue)
        {
            CommonInputDialog dlg = new CommonInputDialog();

            dlg.Text = caption;
            dlg.label1.Text = msgStr;
            dlg.textBoxValue.Text = defValue;
            dlg.cmbInput.DataSource = listValues;
            dlg.cmbInput.Text = defValue;
            dlg.cmbInput.Visible = true;
            dlg.textBoxValue.Visible = false;
            dlg.cmbInput.DropDownStyle = listStyle ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            DialogResult result = dlg.ShowDialog();
            // Read after the form closes, whether by OK or Cancel.
            selValue = dlg.GetInputValue();
            return result;
        }

        /// <summary>
        /// 获取输入值
        /// </summary>
        /// <returns></returns>
        private string GetInputValue()
        {
            // Both controls share one position, so the flag decides which one holds the answer;
            // the text is trimmed, so "  a " returns "a".
            if (m_TxtBoxVisable)
            {
                return textBoxValue.Text.Trim();
            }

            return cmbInput.Text.Trim();
        }

        /// <summary>
        /// Instances come only from the static helpers or a derived class, because the constructor
        /// is protected.
        /// </summary>
        public string InputValue
        {
            get { return GetInputValue(); }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        protected CommonInputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 确认按钮，用户输入值校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK has no DialogResult of its own, so the dialog closes only when this handler
            // assigns OK.
            try
            {
                string msg;

                // The validator gets the trimmed value and returns false with a message to reject
                // it; that message is thrown and caught below, so the form stays open.
                if (m_OnGetValue != null && !m_OnGetValue(GetInputValue(), out msg))
                {
                    throw new Exception(msg);
                }

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // An exception thrown by the validator itself is shown the same way, and the
                // dialog stays open.
                CommonMsgDlg.WarnDlg(ex.Message);
            }
        }

        /// <summary>
        /// Hooked to Load by the designer and does nothing.
        /// </summary>
        private void CommonInputDialog_Load(object sender, EventArgs e)
        {

        }
    }
}
