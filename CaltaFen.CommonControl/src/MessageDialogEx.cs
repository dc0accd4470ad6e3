/*
 * Provides a modal message dialog used in place of MessageBox. A static Show overload fills in the
 * caption, the message and an inner detail text, stores the button set, default button and
 * optional icon in private fields, and then calls ShowDialog. Load reads those fields to rebuild
 * the bottom button row, focus the chosen button and pick the icon image. The detail text stays
 * hidden until the expand button switches the form between a short size and a tall size. Each
 * button click sets DialogResult and closes the form, and Show returns that value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
    /// <summary>
    /// 替代MessageBox的消息对话框，能够接受内部消息。
    /// 内含按钮控件，详细信息按钮可以展开细节信息控件，可以查看内部消息的详细信息。
    /// </summary>
    public class MessageDialogEx : Form
    {
        /// <summary>
        /// Only builds the designer controls; MessageDialogEx_Load decides the button row and icon
        /// later, from the fields that Show assigns.
        /// </summary>
        public MessageDialogEx()
        {
            InitializeComponent();
        }
        #region 点击按钮
        /// <summary>
        /// 窗体装载事件
        /// </summary>
        private void MessageDialogEx_Load(object sender, EventArgs e)
        {
            //绑定ToolTip，解决窗体收缩时标题被截短问题
            this.toolTip.SetToolTip(this.labelMessage, this.labelMessage.Text);

              // A null Buttons is handled by the final else and gives a single confirm button.
              // Every branch throws away the designer's row and rebuilds it.
              if (this.Buttons != null)
            {
                // The OK layout has a 50% spacer column that takes all leftover width, then an 81
                // px button column and a 13 px right margin, so the button sits at the right. With
                // the 382 px panel, the spacer gets about 288 px.
                if (this.Buttons== MessageButtons.OK)
                {
                    #region 设置按钮内容
                    Button btnYes = new Button();
                    btnYes.Dock = DockStyle.Fill;
                    btnYes.Name = "btnYes";
                    btnYes.TabIndex = 0;
                    btnYes.Text = "确定";
                    btnYes.Click += new EventHandler(btnConfirm_Click);

           
                    // Clearing the styles and controls first removes the designer's centered
                    // three-column layout, so the styles added next are the only ones.
                    this.tableLayoutPanelTools.ColumnCount = 0;
                    this.tableLayoutPanelTools.ColumnStyles.Clear();
                    this.tableLayoutPanelTools.RowStyles.Clear();
                    this.tableLayoutPanelTools.Controls.Clear();

		            this.tableLayoutPanelTools.ColumnCount = 3;
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
                    this.tableLayoutPanelTools.Controls.Add(btnYes, 1, 0);
                    this.tableLayoutPanelTools.RowCount = 1;
                    this.tableLayoutPanelTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                        #endregion

                    // ActiveControl gives the button initial focus, so pressing Enter clicks it.
                    // Only Button1 is matched in this branch; any other value sets no focus here.
                    if (this.DefaultButton != null)
                        {
                            //焦点移至默认按钮
                            if (this.DefaultButton == MessageDefaultButton.Button1)
                            {
                                this.ActiveControl = btnYes;
                            }

                        }
                }
                else if (this.Buttons == MessageButtons.YesNo)
                {
                    #region 设置按钮内容
                // Yes and No sit in columns 1 and 2 after the spacer, and each returns its result
                // through its own click handler.
                Button btnYes = new Button();
                btnYes.Dock = DockStyle.Fill;
                btnYes.Name = "btnYes";
                btnYes.TabIndex = 0;
                btnYes.Text = "是(&Y)";
                btnYes.Click += new EventHandler(btnYes_Click);

                Button btnNo = new Button();
                btnNo.Dock = DockStyle.Fill;
                btnNo.Name = "btnNo";
                btnNo.TabIndex = 1;
                btnNo.Text = "否(&N)";
                btnNo.Click += new EventHandler(btnNo_Click);
                this.tableLayoutPanelTools.ColumnCount = 0;
                this.tableLayoutPanelTools.ColumnStyles.Clear();
                this.tableLayoutPanelTools.RowStyles.Clear();
                this.tableLayoutPanelTools.Controls.Clear();

                // In the Yes/No row, column 0 is the spacer, columns 1 and 2 hold the buttons, and
                // the 13 px style is the right margin.
                this.tableLayoutPanelTools.ColumnCount = 5;
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
                this.tableLayoutPanelTools.Controls.Add(btnYes, 1, 0);
                this.tableLayoutPanelTools.Controls.Add(btnNo, 2, 0);
                this.tableLayoutPanelTools.RowCount = 1;
                this.tableLayoutPanelTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    #endregion

                // Button3 has no button in this branch, so passing it sets no focus.
                if (this.DefaultButton != null)
                {
                    //焦点移至默认按钮
                    if (this.DefaultButton == MessageDefaultButton.Button1)
                    {
                        this.ActiveControl = btnYes;
                    }
                    if (this.DefaultButton == MessageDefaultButton.Button2)
                    {
                        this.ActiveControl = btnNo;
                    }

                    }
            }
                else if (this.Buttons == MessageButtons.YesNoCancel)
                {
                    #region 设置按钮内容
                    // The three-button row adds Cancel in column 3, and clicking it returns
                    // DialogResult.Cancel.
                    Button btnYes = new Button();
                    btnYes.Dock = DockStyle.Fill;
                    btnYes.Name = "btnYes";
                    btnYes.TabIndex = 0;
                    btnYes.Text = "是(&Y)";
                    btnYes.Click += new EventHandler(btnYes_Click);

                    Button btnNo = new Button();
                    btnNo.Dock = DockStyle.Fill;
                    btnNo.Name = "btnNo";
                    btnNo.TabIndex = 1;
                    btnNo.Text = "否(&N)";
                    btnNo.Click += new EventHandler(btnNo_Click);

                    Button btnCancel = new Button();
                    btnCancel.Dock = DockStyle.Fill;
                    btnCancel.Name = "btnCancel";
                    btnCancel.TabIndex = 2;
                    btnCancel.Text = "取消";
                    btnCancel.Click += new EventHandler(btnCancel_Click);

                    this.tableLayoutPanelTools.ColumnCount = 0;
                    this.tableLayoutPanelTools.ColumnStyles.Clear();
                    this.tableLayoutPanelTools.RowStyles.Clear();
                    this.tableLayoutPanelTools.Controls.Clear();

                    this.tableLayoutPanelTools.ColumnCount = 5;
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                    this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
                    this.tableLayoutPanelTools.Controls.Add(btnYes, 1, 0);
                    this.tableLayoutPanelTools.Controls.Add(btnNo, 2, 0);
                    this.tableLayoutPanelTools.Controls.Add(btnCancel, 3, 0);
                    this.tableLayoutPanelTools.RowCount = 1;
                    this.tableLayoutPanelTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                    #endregion

                    if (this.DefaultButton != null)
                    {
                        //焦点移至默认按钮
                        if (this.DefaultButton == MessageDefaultButton.Button1)
                        {
                            this.ActiveControl = btnYes;
                        }
                        if (this.DefaultButton == MessageDefaultButton.Button2)
                        {
                            this.ActiveControl = btnNo;
                        }
                        if (this.DefaultButton == MessageDefaultButton.Button3)
                        {
                            this.ActiveControl = btnCancel;
                        }
                    }
                }
            }
            else
            {
                #region 设置按钮内容
                // Reached when Buttons is null, as with the Show overloads that take no button
                // type or are passed null. It builds the same single confirm row as
                // MessageButtons.OK.
                Button btnYes = new Button();
                btnYes.Dock = DockStyle.Fill;
                btnYes.Name = "btnYes";
                btnYes.TabIndex = 0;
                btnYes.Text = "确定";
                btnYes.Click += new EventHandler(btnConfirm_Click);

                this.tableLayoutPanelTools.ColumnCount = 0;
                this.tableLayoutPanelTools.ColumnStyles.Clear();
                this.tableLayoutPanelTools.RowStyles.Clear();
                this.tableLayoutPanelTools.Controls.Clear();

                this.tableLayoutPanelTools.ColumnCount = 3;
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
                this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
                this.tableLayoutPanelTools.Controls.Add(btnYes, 1, 0);
                this.tableLayoutPanelTools.RowCount = 1;
                this.tableLayoutPanelTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                #endregion

                if (this.DefaultButton != null)
                {
                    //焦点移至默认按钮
                    if (this.DefaultButton == MessageDefaultButton.Button1)
                    {
                        this.ActiveControl = btnYes;
                    }
                }


            }

            // Only the overload that takes a MessageDialogIcon sets DialogIcon; every other
            // overload leaves it null, so those dialogs show the Information image. An enum value
            // not listed here also falls back to Information, so the designer's ExceptionIcon is
            // always replaced.
            if (this.DialogIcon != null)
            {
                if (this.DialogIcon == MessageDialogIcon.Asterisk)
                {
                    pictureBox1.Image = CommonForm.ResourceImage.Asterisk;
                }
                else if (this.DialogIcon == MessageDialogIcon.Error)
                {
                    pictureBox1.Image = CommonForm.ResourceImage.Error;
                }
                else if (this.DialogIcon == MessageDialogIcon.Exclamation)
                {
                    pictureBox1.Image = CommonForm.ResourceImage.Exclamation;
                }
                else if (this.DialogIcon == MessageDialogIcon.Information)
                {
                    pictureBox1.Image = CommonForm.ResourceImage.Information;
                }
                else
                {
                    pictureBox1.Image = CommonForm.ResourceImage.Information;
                }
            }
            else
            {
                pictureBox1.Image = CommonForm.ResourceImage.Information;
            }
        }
        #region 属性x定义
        /// <summary>
        /// 按钮类型。
        /// 为空，则只显示确定按钮。
        /// </summary>
        private MessageButtons? Buttons = null;
        /// <summary>
        /// 默认按钮。
        /// </summary>
        private MessageDefaultButton? DefaultButton = null;
        /// <summary>
        /// 对话框图标。
        /// </summary>
        private MessageDialogIcon? DialogIcon = null;
        #endregion
        #region 静态方法：显示消息框
        /// <summary>
        /// 显示消息框。
        /// </summary>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <returns>选择结果。</returns>
        public static DialogResult Show(string caption, string message, string innerMessage)
        {
            // Each overload without the icon parameter ends in the six-parameter Show, which
            // receives null for any argument the caller left out.
            return MessageDialogEx.Show(null, caption, message, innerMessage);
        }

        /// <summary>
        /// 显示消息框。
        /// </summary>
        /// <param name="parent">父窗体。</param>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <returns>选择结果。</returns>
        public static DialogResult Show(IWin32Window parent, string caption, string message, string innerMessage)
        {
            return MessageDialogEx.Show(parent, caption, message, innerMessage, null);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <param name="messageButtons">按钮类型。</param>
        /// <returns>选择结果。</returns>
        public static DialogResult Show(string caption, string message, string innerMessage, MessageButtons? messageButtons)
        {
            return MessageDialogEx.Show(null, caption, message, innerMessage, messageButtons);
        }

        /// <summary>
        /// 显示消息框。
        /// </summary>
        /// <param name="parent">父窗体。</param>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <param name="messageButtons">按钮类型。</param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window parent, string caption, string message, string innerMessage, MessageButtons? messageButtons)
        {
            return MessageDialogEx.Show(parent, caption, message, innerMessage, messageButtons, null);
        }

        /// <summary>
        /// 显示消息框。
        /// </summary>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <param name="messageButtons">按钮类型。</param>
        /// <param name="defaultButton">默认按钮。</param>
        /// <returns>选择结果。</returns>
        public static DialogResult Show(string caption, string message, string innerMessage, MessageButtons? messageButtons, MessageDefaultButton? defaultButton)
        {
            return MessageDialogEx.Show(null, caption, message, innerMessage, messageButtons, defaultButton);
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <param name="messageButtons">按钮类型。</param>
        /// <param name="defaultButton">默认按钮。</param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window parent, string caption, string message, string innerMessage, MessageButtons? messageButtons, MessageDefaultButton? defaultButton)
        {
            // The fields must be assigned before ShowDialog, because ShowDialog raises Load and
            // Load reads them to build the buttons.
            MessageDialogEx dlg = new MessageDialogEx();

            dlg.Text = caption;
            dlg.labelMessage.Text = message;
            dlg.txtInnerMessage.Text = innerMessage;
            dlg.Buttons = messageButtons;
            dlg.DefaultButton = defaultButton;
            // Either call blocks until a button or the close box ends the dialog; closing through
            // the title-bar close box returns DialogResult.Cancel.
            if (parent != null)
            {
                return dlg.ShowDialog(parent);
            }
            else
            {
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 显示消息框
        /// </summary>
        /// <param name="parent">父窗体</param>
        /// <param name="caption">标题。</param>
        /// <param name="message">消息。</param>
        /// <param name="innerMessage">内部消息。</param>
        /// <param name="messageButtons">按钮类型。</param>
        /// <param name="messageDialogIcon">对话框图标。</param>
        /// <param name="defaultButton">默认按钮。</param>
        /// <returns></returns>
        public static DialogResult Show(IWin32Window parent, string caption, string message, string innerMessage, MessageButtons? messageButtons, MessageDialogIcon messageDialogIcon, MessageDefaultButton? defaultButton)
        {
            // Differs from the six-parameter overload only in also setting DialogIcon. The
            // argument is not nullable, so the icon always comes from the caller here.
            MessageDialogEx dlg = new MessageDialogEx();

            dlg.Text = caption;
            dlg.labelMessage.Text = message;
            dlg.txtInnerMessage.Text = innerMessage;
            dlg.Buttons = messageButtons;
            dlg.DefaultButton = defaultButton;
            dlg.DialogIcon = messageDialogIcon;
            if (parent != null)
            {
                return dlg.ShowDialog(parent);
            }
            else
            {
                return dlg.ShowDialog();
            }
        }
        #endregion

        #region 属性及相关方法：IsExpanded
        /// <summary>
        /// 获取或设置窗口的收缩状态。
        /// </summary>
        private bool IsExpanded
        {
            get
            {
                // The expanded state is read back from the button caption, so the caption and this
                // property must stay in step.
                return (this.btnExpandDetail.Text == "详细信息<<");
            }
            set
            {
                // The setter does not read value: each assignment toggles the state. Callers get
                // the intended result only by assigning the negation, as btnExpandDetail_Click
                // does.
                if (this.btnExpandDetail.Text == "详细信息<<")
                {
                    this.btnExpandDetail.Text = "详细信息>>";
                    this.txtInnerMessage.Visible = false;
                    // The collapsed outer size of 388x150 leaves no room for the detail text box,
                    // which is also hidden.
                    this.Size = new Size(388, 150);
                }
                else
                {
                    this.btnExpandDetail.Text = "详细信息<<";
                    this.txtInnerMessage.Visible = true;

                    // When expanded, the form grows by 150 px in height. The text box gets an
                    // explicit 358x140 because the designer created it with zero height, and its
                    // four-side anchor then keeps it sized with the form.
                    this.Size = new Size(388, 300);
                    this.txtInnerMessage.Size = new System.Drawing.Size(358, 140);
                }
            }
        }
        #endregion

        /// <summary>
        /// 展开详细信息，设置窗体属性。
        /// </summary>
        /// <param name="sender">发生的事件的对象。</param>
        /// <param name="e">事件参数类型。</param>
        private void btnExpandDetail_Click(object sender, EventArgs e)
        {
            this.IsExpanded = !this.IsExpanded;
        }

        /// <summary>
        /// 响应点击确定按钮，返回确定结果，关闭窗口。
        /// </summary>
        /// <param name="sender">发生的事件的对象。</param>
        /// <param name="e">事件参数类型。</param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // The value set here is what the static Show returns to its caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 响应点击是按钮，返回是结果，关闭窗口。
        /// </summary>
        /// <param name="sender">发生的事件的对象。</param>
        /// <param name="e">事件参数类型。</param>
        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 响应点击否按钮，返回否结果，关闭窗口。
        /// </summary>
        /// <param name="sender">发生的事件的对象。</param>
        /// <param name="e">事件参数类型。</param>
        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        /// <summary>
        /// 响应点击取消按钮，返回取消结果，关闭窗口。
        /// </summary>
        /// <param name="sender">发生的事件的对象。</param>
        /// <param name="e">事件参数类型。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the tooltip, which was created with it in
            // InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer-built layout: the content panel fills the form, while the separator and the
        /// button panel dock at the bottom. The hidden detail text box sits below the expand
        /// button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtInnerMessage = new System.Windows.Forms.TextBox();
            this.btnExpandDetail = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.palTools = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTools = new System.Windows.Forms.TableLayoutPanel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lineSeperate1 = new CaltaFen.CommonControl.Control.LineSeperator.LineSeperate();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.palTools.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtInnerMessage
            // 
            this.txtInnerMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInnerMessage.BackColor = System.Drawing.Color.White;
            this.txtInnerMessage.Location = new System.Drawing.Point(12, 95);
            this.txtInnerMessage.Multiline = true;
            this.txtInnerMessage.Name = "txtInnerMessage";
            this.txtInnerMessage.ReadOnly = true;
            this.txtInnerMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInnerMessage.Size = new System.Drawing.Size(358, 0);
            this.txtInnerMessage.TabIndex = 3;
            this.txtInnerMessage.Text = "原始错误信息...";
            this.txtInnerMessage.Visible = false;
            // 
            // btnExpandDetail
            // 
            this.btnExpandDetail.Location = new System.Drawing.Point(12, 66);
            this.btnExpandDetail.Name = "btnExpandDetail";
            this.btnExpandDetail.Size = new System.Drawing.Size(75, 23);
            this.btnExpandDetail.TabIndex = 2;
            this.btnExpandDetail.Text = "详细信息>>";
            this.btnExpandDetail.UseVisualStyleBackColor = true;
            this.btnExpandDetail.Click += new System.EventHandler(this.btnExpandDetail_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CaltaFen.CommonControl.Properties.Resources.ExceptionIcon;
            this.pictureBox1.Location = new System.Drawing.Point(33, 19);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(93, 19);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(274, 46);
            this.labelMessage.TabIndex = 4;
            this.labelMessage.Text = "提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗\r\n提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗\r\n提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗提示信息吗\r\n";
            // 
            // palTools
            // 
            this.palTools.Controls.Add(this.tableLayoutPanelTools);
            this.palTools.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palTools.Location = new System.Drawing.Point(0, 96);
            this.palTools.Name = "palTools";
            this.palTools.Size = new System.Drawing.Size(382, 29);
            this.palTools.TabIndex = 5;
            // 
            // tableLayoutPanelTools
            // 
            this.tableLayoutPanelTools.ColumnCount = 3;
            this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanelTools.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTools.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTools.Name = "tableLayoutPanelTools";
            this.tableLayoutPanelTools.RowCount = 1;
            this.tableLayoutPanelTools.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTools.Size = new System.Drawing.Size(382, 29);
            this.tableLayoutPanelTools.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.White;
            this.panelContent.Controls.Add(this.btnExpandDetail);
            this.panelContent.Controls.Add(this.labelMessage);
            this.panelContent.Controls.Add(this.pictureBox1);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(382, 94);
            this.panelContent.TabIndex = 7;
            // 
            // lineSeperate1
            // 
            this.lineSeperate1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineSeperate1.Location = new System.Drawing.Point(0, 94);
            this.lineSeperate1.Name = "lineSeperate1";
            this.lineSeperate1.Size = new System.Drawing.Size(382, 2);
            this.lineSeperate1.TabIndex = 0;
            this.lineSeperate1.Type = CaltaFen.CommonControl.Control.LineSeperator.ShowType.Default;
            // 
            // MessageDialogEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 125);
            this.Controls.Add(this.txtInnerMessage);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.lineSeperate1);
            this.Controls.Add(this.palTools);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageDialogEx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageDialogEx";
            this.Load += new System.EventHandler(this.MessageDialogEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.palTools.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Holds the inner message and stays hidden, with zero height, until IsExpanded shows it.
        /// </summary>
        private System.Windows.Forms.TextBox txtInnerMessage;
        private System.Windows.Forms.Button btnExpandDetail;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// The label has a fixed 274x46 size, so long text is clipped. Load attaches the label's
        /// full text as a tooltip, so the text must be set before the form loads.
        /// </summary>
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Panel palTools;
        private CaltaFen.CommonControl.Control.LineSeperator.LineSeperate lineSeperate1;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Its columns and buttons are rebuilt on every Load, so the designer's layout here lasts
        /// only until then.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTools;
    }
}
