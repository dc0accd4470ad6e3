/*
 * A Windows Forms panel holding one label that fills it and shows an item name, forming a
 * selectable entry that can be sorted by Index. Mouse, double-click and drag events from the
 * label, plus drag events from the panel itself, are re-raised through the panel's public events
 * with the original sender. A left or right press on the label first paints panel and label with
 * SelectedBackColor and raises AfterClick, and only a left press then raises OnMouseDown. The
 * constructors must run InitializeComponent before Init, because Init subscribes to the label that
 * InitializeComponent creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace CaltaFen.CommonControl.Control.DragPanel
{
    [Serializable]
    [ToolboxItem(false)]
    public class DragPanel : Panel, IComparable
    {
        private int height = 25;
        private int width = 60;

        Color selectedBackColor = Color.SkyBlue;
        FlatStyle buttonFlatStyle = FlatStyle.Popup;
        /// <summary>
        /// Typed as object so any key can be stored; it starts as an empty string rather than null.
        /// </summary>
        object itemid = string.Empty;
        string itemname = string.Empty;

        public int PHeight
        {
            get { return height; }
            set { height = value; }
        }
        public int PWidth
        {
            get { return width; }
            set { width = value; }
        }

        bool visible = true;
        public event EventHandler AfterClick;
        public event EventHandler OnMouseDown;
        public event EventHandler OnMouseMove;
        public event EventHandler OnMouseUp;
        public event EventHandler OnRightMouseUp;
        public event EventHandler OnMouseEnter;
        public event EventHandler OnMouseLeave;
        public event EventHandler OnDragEnter;
        public event EventHandler OnDragOver;
        public event EventHandler OnDoubleClik;

        /// <summary>
        /// Stays -1 until a caller assigns it; CompareTo orders panels by this value.
        /// </summary>
        private int index = -1;
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public bool PVisible
        { get { return this.visible; } set { this.visible = value; } }

        /// <summary>
        /// The sender argument is ignored: AfterClick always reports this panel as sender, while
        /// the forwarded label events report the label.
        /// </summary>
        protected virtual void OnAfterClick(System.EventArgs e, object sender)
        {
            if (this.AfterClick != null)
            {
                this.AfterClick(this, e);
            }
        }


        #region 构造函数
        public DragPanel()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// The container is used before anything else, so passing null throws before the label is
        /// created.
        /// </summary>
        public DragPanel(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            Init();
        }

        OrderLocationEnum _orderLocation = OrderLocationEnum.None;

        /// <summary>
        /// Each call adds another set of handlers, so calling Init twice would raise every
        /// forwarded event twice.
        /// </summary>
        private void Init()
        {
            this.BackColor = Color.WhiteSmoke;
            this.lbl_Name.AllowDrop = true;
            this.AllowDrop = true;
            this.lbl_Name.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Name_MouseDown);
            this.lbl_Name.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_Name_MouseMove);
            this.lbl_Name.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_Name_MouseUp);
            this.lbl_Name.MouseEnter += new System.EventHandler(this.lbl_Name_MouseEnter);
            this.lbl_Name.MouseLeave += new System.EventHandler(this.lbl_Name_MouseLeave);
            this.lbl_Name.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbl_Name_DragEnter);
            this.lbl_Name.DragOver += new System.Windows.Forms.DragEventHandler(this.lbl_Name_DragOver);
            this.lbl_Name.DoubleClick += new System.EventHandler(this.lbl_Name_DoubleClick);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DragPanel_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.DragPanel_DragOver);
        }

        void lbl_Name_DoubleClick(object sender, EventArgs e)
        {
            if (OnDoubleClik != null)
                OnDoubleClik(sender, e);
        }
        #endregion

        #region 事件
        /// <summary>
        /// Panel and label drag events feed the same public events, so a subscriber must check the
        /// sender, which may be either the panel or the label.
        /// </summary>
        void DragPanel_DragOver(object sender, DragEventArgs e)
        {
            if (OnDragOver != null)
                OnDragOver(sender, e);
        }

        void DragPanel_DragEnter(object sender, DragEventArgs e)
        {
            if (OnDragEnter != null)
                OnDragEnter(sender, e);
        }

        void lbl_Name_DragOver(object sender, DragEventArgs e)
        {
            if (OnDragOver != null)
                OnDragOver(sender, e);
        }

        void lbl_Name_DragEnter(object sender, DragEventArgs e)
        {
            if (OnDragEnter != null)
                OnDragEnter(sender, e);

        }
        void lbl_Name_MouseLeave(object sender, EventArgs e)
        {
            if (OnMouseLeave != null)
                OnMouseLeave(sender, e);
        }

        void lbl_Name_MouseEnter(object sender, EventArgs e)
        {
            if (OnMouseEnter != null)
                OnMouseEnter(sender, e);
        }

        /// <summary>
        /// Only the left and right buttons are forwarded, each to its own event; a middle-button
        /// release raises nothing.
        /// </summary>
        void lbl_Name_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (OnMouseUp != null)
                    OnMouseUp(sender, e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (OnRightMouseUp != null)
                    OnRightMouseUp((sender), e);
            }
        }

        /// <summary>
        /// Moves are forwarded only while the left button is held, so plain hovering raises no
        /// OnMouseMove.
        /// </summary>
        void lbl_Name_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (OnMouseMove != null)
                    OnMouseMove(sender, e);
            }
        }

        /// <summary>
        /// Example: a right press selects the panel and raises AfterClick but not OnMouseDown; a
        /// left press does both, with the color change and AfterClick first.
        /// </summary>
        void lbl_Name_MouseDown(object sender, MouseEventArgs e)
        {
            //控制菜单选中状态
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                this.SetBackColor(this.SelectedBackColor);
                this.OnAfterClick(e, sender);
            }

            if (e.Button == MouseButtons.Left)
            {
                if (OnMouseDown != null)
                    OnMouseDown(sender, e);
            }
        }


        #endregion

        public Color SelectedBackColor
        {
            get { return selectedBackColor; }
            set { selectedBackColor = value; }
        }

        public FlatStyle ButtonFlatStyle
        {
            get { return buttonFlatStyle; }
            set { buttonFlatStyle = value; }
        }

        public object ItemId
        {
            get { return itemid; }
            set { itemid = value; }
        }

        private Label lbl_Name;

        /// <summary>
        /// The setter writes the label text at once, so it relies on the constructor having created
        /// lbl_Name.
        /// </summary>
        public string ItemName
        {
            get { return itemname; }
            set
            {
                itemname = value;
                this.lbl_Name.Text = value;
            }
        }

        /// <summary>
        /// Besides the color, this also resets the label to black text and centered alignment on
        /// every call.
        /// </summary>
        public void SetBackColor(Color color)
        {
            this.BackColor = color;
            this.lbl_Name.BackColor = color;
            this.lbl_Name.ForeColor = Color.Black;
            this.lbl_Name.TextAlign = ContentAlignment.MiddleCenter;
        }

        bool _canDrag = true;

        /// <summary>
        /// The flag is only stored here; nothing in this class reads it.
        /// </summary>
        public bool CanelDrag
        {
            get { return _canDrag; }
            set { _canDrag = value; }
        }

        public OrderLocationEnum OrderLocation
        {
            get { return _orderLocation; }
            set { _orderLocation = value; }
        }

        /// <summary>
        /// Clicks raised on the panel itself also select it, but unlike label presses they do not
        /// raise AfterClick.
        /// </summary>
        protected override void OnClick(System.EventArgs e)
        {
            this.SetBackColor(SelectedBackColor);
            base.OnClick(e);
        }

        #region IComparable 成员

        /// <summary>
        /// Example: Index 3 compared with Index 5 returns -2, so the first sorts earlier; null or
        /// any non-DragPanel argument throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is DragPanel)
            {
                return this.Index - (obj as DragPanel).Index;
            }
            throw new ArgumentException("obj is not a DragPanel");
        }

        #endregion





        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label is docked to fill the panel, so it receives most mouse input; that is why Init
        /// hooks the label's events rather than relying on the panel's.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Name = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Name
            // 
            this.lbl_Name.AllowDrop = true;
            this.lbl_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Name.Location = new System.Drawing.Point(0, 0);
            this.lbl_Name.Name = "lbl_Name";
            this.lbl_Name.Padding = new System.Windows.Forms.Padding(2);
            this.lbl_Name.Size = new System.Drawing.Size(58, 23);
            this.lbl_Name.TabIndex = 0;
            this.lbl_Name.Text = "Name";
            this.lbl_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DragPanel
            // 
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lbl_Name);
            this.Size = new System.Drawing.Size(60, 25);
            this.TabStop = true;
            this.ResumeLayout(false);
        }


        public enum OrderLocationEnum
        {
            First,//排在第一位
            Last,//排在最后一位
            None//无影响
        }


    }
}
