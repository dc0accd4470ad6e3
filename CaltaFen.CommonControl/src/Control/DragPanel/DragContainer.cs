/*
 * Hosts caller-supplied controls as movable, resizable "blocks" inside a scrolling panel, and
 * keeps one BlockItem per block in a list. AddControl adds a control to this panel and registers
 * its mouse events. Hover, press, move, click and release are then routed through the Control_*
 * handlers, which set the shared working block _MControl and CurrentBlock. One shared top bar,
 * toolbar and pair of picture buttons are re-parented into whichever block is active; three handle
 * labels resize it. Public coordinates are content positions; they are converted to client
 * positions by adding AutoScrollPosition. Init must run after InitializeComponent, because it
 * wires handlers onto the components that method creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl.Control.DragPanel {
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Shows Panel's toolbox icon for this control in the designer.
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class DragContainer : Panel {
        #region 变量

        /// <summary>
        /// Lower bound for block width and height, used both when a handle is dragged and in
        /// SetItemLocation.
        /// </summary>
        private int minSize = 200;
        private Color BOX_COLOR = Color.White;//锚点颜色
        /// <summary>
        /// Three resize handles. The index of each label equals its TabIndex and the index of its
        /// cursor: 0 sits on the right edge (width), 1 on the bottom-right corner (both), 2 on the
        /// bottom edge (height).
        /// </summary>
        private Label[] _lbl = new Label[3];//控制控件大小的锚点数组
        /// <summary>
        /// The order must match the handle positions computed in MoveHandles: horizontal, diagonal,
        /// vertical.
        /// </summary>
        private Cursor[] _arrArrow = new Cursor[] { Cursors.SizeWE,//鼠标样式
            Cursors.SizeNWSE, 
            Cursors.SizeNS };

        /// <summary>
        /// Side length of each square handle, and the offset MoveHandles uses around the block
        /// bounds.
        /// </summary>
        private const int BOX_SIZE = 7;//锚点长度
        /// <summary>
        /// Gap left between stacked blocks in SetLocation and CalculateWidthOrHeight, and the inset
        /// of the handles from the block's right and bottom edges.
        /// </summary>
        private const int MARGIN = 3;//控件项边距
        /// <summary>
        /// Fixed left position for automatically placed blocks; SetLocation never changes it.
        /// </summary>
        private int currX = 3;//控件项当前水平位置
        /// <summary>
        /// Recomputed on each SetLocation call as the lowest bottom edge of the other blocks plus
        /// MARGIN.
        /// </summary>
        private int currY = 3;//控件项当前垂直位置

        /// <summary>
        /// The block that the handles, the top bar, dragging and the toolbar commands act on. It is
        /// set by mouse enter, press and click, and by the top-bar events. Most users dereference
        /// it without a null check, so they assume a block was entered first.
        /// </summary>
        private Control _MControl;//当前选中的块控件
        private bool _IsMouseDown;//鼠标按下状态
        /// <summary>
        /// Screen position of the cursor at the previous top-bar move event. It is updated on every
        /// move, so each move applies only the delta since the last one.
        /// </summary>
        private Point _oPointClicked;//鼠标点击坐标
        /// <summary>
        /// Block location recorded when a top-bar drag starts.
        /// </summary>
        private Point _oMouseDown;//鼠标按下坐标
        /// <summary>
        /// These four fields are a snapshot of the block bounds at the moment a handle is pressed.
        /// Resizing adds the total cursor delta to the snapshot.
        /// </summary>
        private int _startl;//锚点水平方向原始位置
        private int _startt;//锚点垂直方向原始位置
        private int _startw;//锚点宽度原始值
        private int _starth;//锚点高度原始值
        /// <summary>
        /// True from a handle press until its release; handle_MouseMove ignores movement while it
        /// is false.
        /// </summary>
        private bool _dragging;//是否拉动状态
        /// <summary>
        /// Screen cursor position at the handle press, used as the origin for the total cursor
        /// delta.
        /// </summary>
        private Point _oHandDown;//锚点坐标
        /// <summary>
        /// Set once the default toolbar buttons have been added, so later paints do not add them
        /// again.
        /// </summary>
        private bool _isLoad;//是否加载
        /// <summary>
        /// Stays null until the first AddControl. RemoveControl, CalculateWidthOrHeight and
        /// ExistsItemByPoint iterate it without a null check.
        /// </summary>
        private List<BlockItem> _contrlAryList;//块集合
        private Color _toolStripBackColor = Color.SkyBlue;//工具栏面板背景颜色
        private Color _leftButtonBackColor = Color.MediumAquamarine;//左边按钮背景颜色
        /// <summary>
        /// Defaults to ToolStyles.Default, so the first paint adds the two built-in buttons unless
        /// a caller changes it beforehand.
        /// </summary>
        private ToolStyles _toolStyles;
        /// <summary>
        /// When false, SetItemLocation refuses any position that ExistsItemByPoint reports as
        /// occupied.
        /// </summary>
        private bool _allowOverlap = true;//允许重叠
        /// <summary>
        /// Init reads this while wiring handlers. Changing it later does not add or remove those
        /// handlers, but the runtime checks in the handle and top-bar methods still read it.
        /// </summary>
        private bool _allowMove = true;//允许移动
        /// <summary>
        /// The block outlined as selected. It is separate from _MControl, which follows hover and
        /// mouse presses.
        /// </summary>
        private Control _selectedControl;//当前选中控件
        private Color _selectedBlockBoundColor = Color.Red;//选中块的边框颜色
        private int _penWith = 2;//边框线宽

        #endregion 变量

        #region 构造

        /// <summary>
        /// InitializeComponent must run before Init, because Init attaches handlers to the toolbar,
        /// the top bar and the picture boxes created there.
        /// </summary>
        public DragContainer() {
            InitializeComponent();
            Init();
            // Double buffering together with UserPaint and AllPaintingInWmPaint reduces flicker
            // while blocks are dragged.
            SetStyle(ControlStyles.DoubleBuffer |
                    ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint,
                    true);
        }

        /// <summary>
        /// Registers with the designer container first, so the container disposes this control
        /// along with its other components.
        /// </summary>
        public DragContainer(IContainer container) {
            container.Add(this);
            InitializeComponent();
            Init();
            SetStyle(ControlStyles.DoubleBuffer |
                    ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint,
                    true);
        }

        #endregion 构造

        #region 属性

        /// <summary>
        /// 当前选中的控件
        /// </summary>
        [Category("自定义属性"), Browsable(false)]
        [Description("当前选中的控件"), ReadOnly(true)]
        private Control SelectedControl {
            // Read by SetSelectBlock to find the previously outlined control. It is cleared by the
            // removal methods.
            get { return _selectedControl; }
        }

        /// <summary>
        /// 当前选中的块
        /// </summary>
        [Category("自定义属性"), Browsable(false)]
        [Description("当前选中的块"), ReadOnly(true)]
        public BlockItem SelectedBlock { get; private set; }

        /// <summary>
        /// 选中块边框的背景颜色
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("选中块边框背景颜色"), ReadOnly(false)]
        public Color SelectedBlockBoundColor {
            set { _selectedBlockBoundColor = value; }
            get { return _selectedBlockBoundColor; }
        }

        /// <summary>
        /// 选中块边框的宽度
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("选中块边框宽度"), ReadOnly(false)]
        public int PenWith {
            set { _penWith = value; }
            get { return _penWith; }
        }

        /// <summary>
        /// 当前工作块中的控件
        /// </summary>
        private Control CurrentControl {
            // The toolbar's location and remove commands act on this control, the working block.
            get { return _MControl; }
        }

        /// <summary>
        /// 工具栏
        /// </summary>
        [Category("自定义属性"), Browsable(false)]
        [Description("ToolStrip"), ReadOnly(false)]
        public ToolStrip BlockToolStrip {
            // The setter replaces the field that ShowTopPanel and the first paint use. The new
            // strip is attached to ItemClicked the next time the top bar is shown.
            set { toolStrip = value; }
            get { return toolStrip; }
        }

        /// <summary>
        /// 获取块集合
        /// </summary>
        [Category("自定义属性"), Browsable(false)]
        [Description("块集合"), ReadOnly(true)]
        public List<BlockItem> BlockItems {
            // Returns the live list, which is null before the first AddControl. Adding to it
            // directly skips adding the control to the panel and skips event registration.
            get { return _contrlAryList; }
        }

        /// <summary>
        /// 当前面板内容
        /// </summary>
        private BlockItem CurrentBlock { get; set; }

        /// <summary>
        /// 工具栏面板背景颜色
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("工具栏面板背景颜色"), ReadOnly(false)]
        public Color ToolStripBackColor {
            // Applied to the top bar each time ShowTopPanel runs.
            set { _toolStripBackColor = value; }
            get { return _toolStripBackColor; }
        }

        /// <summary>
        /// 左边按钮背景颜色
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("左按钮背景颜色"), ReadOnly(false)]
        public Color LeftButtonBackColor {
            // Applied to the left button each time Control_MouseEnter shows it.
            set { _leftButtonBackColor = value; }
            get { return _leftButtonBackColor; }
        }


        /// <summary>
        /// 工具栏样式，默认样式有两个按钮，其中 btn_Location 设置位置；btn_Remove 删除
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("工具栏样式，默认样式有两个按钮，其中 btn_Location 设置位置；btn_Remove 删除"), ReadOnly(false)]
        public ToolStyles ToolStripStyle {
            // Read only on the first paint. Default adds the location and remove buttons;
            // Customize leaves the strip for caller items. Changing it after that paint adds or
            // removes nothing.
            set { _toolStyles = value; }
            get { return _toolStyles; }
        }

        /// <summary>
        /// 控件项缩放最小值
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("控件项缩放最小值"), ReadOnly(false)]
        public int MinSize {
            // Raising this does not resize existing blocks; it affects only later handle drags and
            // SetItemLocation calls.
            get { return minSize; }
            set { minSize = value; }
        }

        /// <summary>
        /// 允许控件重叠
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("允许控件重叠"), ReadOnly(false)]
        public bool AllowOverlap {
            set { _allowOverlap = value; }
            get { return _allowOverlap; }
        }

        /// <summary>
        /// 项目允许移动
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("项目允许移动"), ReadOnly(false)]
        public bool AllowMove {
            set { _allowMove = value; }
            get { return _allowMove; }
        }

        #endregion 属性

        /// <summary>
        /// 初始化集合
        /// </summary>
        public void Init() {
            // Handles are created here but are only added to this panel's Controls on a left mouse
            // press, so ShowHandles has no visible effect before that.
            for (int i = 0; i < _lbl.Length; i++) {
                this._lbl[i] = new Label();
                // TabIndex is how handle_MouseMove tells which edge a handle resizes.
                this._lbl[i].TabIndex = i;
                this._lbl[i].FlatStyle = FlatStyle.Flat;
                this._lbl[i].BorderStyle = BorderStyle.FixedSingle;
                this._lbl[i].BackColor = BOX_COLOR;
                this._lbl[i].Cursor = this._arrArrow[i];
                this._lbl[i].Text = "";
                this._lbl[i].BringToFront();
                // Resize handlers are attached only if moving is allowed at this moment; during
                // construction AllowMove still holds its default of true.
                if (AllowMove) {
                    this._lbl[i].MouseDown += new MouseEventHandler(handle_MouseDown);
                    this._lbl[i].MouseMove += new MouseEventHandler(handle_MouseMove);
                    this._lbl[i].MouseUp += new MouseEventHandler(handle_MouseUp);
                }
            }
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // With moving disabled, none of the panel, top-bar or picture-box handlers below are
            // attached; only the per-block handlers from RegisterEvent remain.
            if (!AllowMove) {
                return;
            }
            // The panel's own MouseMove fires only over empty background, so leaving a block for
            // the background hides the top bar and left button.
            this.MouseMove += new MouseEventHandler(DragContainer_MouseMove);
            // Clicking the empty background hides the resize handles.
            this.Click += new EventHandler(DragContainer_Click);
            // The paint handler builds the default toolbar buttons on first paint.
            this.Paint += new PaintEventHandler(DragContainer_Paint);
            // Draws the active block's caption on the top bar.
            panelTop.Paint += new PaintEventHandler(PanelTopPaint);
            if (picBoxLeft != null) {
                picBoxLeft.MouseEnter += new EventHandler(picBoxLeft_MouseEnter);
                picBoxLeft.Click += new EventHandler(picBoxLeft_Click);
            }
            picBoxRight.MouseEnter += new EventHandler(picBoxRight_MouseEnter);
            picBoxRight.Click += new EventHandler(picBoxRight_Click);
            // Pressing, moving and releasing on the top bar drags the block it is parented to;
            // double-clicking toggles between filling the panel and the saved bounds.
            panelTop.MouseDown += new MouseEventHandler(panelTop_MouseDown);
            panelTop.MouseMove += new MouseEventHandler(panelTop_MouseMove);
            panelTop.MouseUp += new MouseEventHandler(panelTop_MouseUp);
            panelTop.DoubleClick += panelTop_DoubleClick;

            // Gives the toolbar the default cursor, so it does not inherit the SizeAll cursor from
            // panelTop once it is re-parented there.
            this.BlockToolStrip.Cursor = Cursors.Default;
        }

        #region 添加块

        /// <summary>
        /// 添加控件，并设置块的标题、编号及坐标位置和宽度
        /// </summary>
        /// <param name="control">控件对象</param>
        /// <param name="name">名称</param>
        /// <param name="id">值</param>
        /// <param name="caption">标题</param>
        public void AddControl(Control control, string name, object id, string caption) {
            // A null control is ignored, and no block is created for it.
            if (control == null) {
                return;
            }
            if (_contrlAryList == null) {
                _contrlAryList = new List<BlockItem>();
            }
            // Name falls back to control.Name only for an empty string, not for null. A null id
            // becomes the list count before the add: with two blocks present, the new block gets
            // 2. After a removal, a count-based id can repeat. For example, with ids 0, 1 and 2,
            // removing id 0 and adding again gives 2 a second time.
            _contrlAryList.Add(new BlockItem {
                Control = control,
                Name = name == string.Empty ? control.Name : name,
                Id = id == null ? _contrlAryList.Count : id,
                Caption = caption
            });
            // This overload leaves the control where it already is; the other overloads position
            // it afterwards.
            this.Controls.Add(control);
            RegisterEvent(control);
        }

        /// <summary>
        /// 为面板集合添加控件
        /// </summary>
        /// <param name="control">控件</param>
        public void AddControl(Control control) {
            if (control == null) {
                return;
            }
            // Uses the control's Name as both name and caption, and a null id so the id becomes
            // the list index.
            AddControl(control, control.Name, null, control.Name);
            // Stacks the new block below the lowest existing block.
            SetLocation(control);
            // AutoScrollPosition reads as negative offsets but is set as positive ones.
            // Subtracting point.Y converts the client Y into a content Y. Scrolled down 100, a
            // block at client Y 250 scrolls the view to content Y 350.
            var point = this.AutoScrollPosition;
            this.AutoScrollPosition = new Point(control.Location.X, control.Location.Y - point.Y);
        }

        /// <summary>
        /// 添加控件，并设置块的标题、编号及坐标位置和宽度
        /// </summary>
        /// <param name="control">控件对象</param>
        /// <param name="name">名称</param>
        /// <param name="id">值</param>
        /// <param name="caption">标题</param>
        /// <param name="x">水平坐标</param>
        /// <param name="y">垂直坐标</param>
        public void AddControl(Control control, string name, object id, string caption, int x, int y) {
            // x and y are content coordinates; SetItemLocation adds the scroll offset itself.
            // Width and height keep the control's current size, raised to MinSize if they are
            // smaller.
            AddControl(control, name, id, caption);
            SetItemLocation(control, x, y, control.Width, control.Height);
            var point = this.AutoScrollPosition;
            this.AutoScrollPosition = new Point(control.Location.X, control.Location.Y - point.Y);
        }

        /// <summary>
        /// 添加控件，并设置块的标题、编号及坐标位置和宽度
        /// </summary>
        /// <param name="control">控件对象</param>
        /// <param name="name">名称</param>
        /// <param name="id">值</param>
        /// <param name="caption">标题</param>
        /// <param name="x">水平坐标</param>
        /// <param name="y">垂直坐标</param>
        /// <param name="width">宽度值</param>
        /// <param name="height">高度值</param>
        public void AddControl(Control control, string name, object id, string caption, int x, int y, int width, int height) {
            // Like the previous overload, but the size is supplied. If overlap is disallowed and
            // the spot is taken, the block is not moved or resized.
            AddControl(control, name, id, caption);
            SetItemLocation(control, x, y, width, height);
            var point = this.AutoScrollPosition;
            this.AutoScrollPosition = new Point(control.Location.X, control.Location.Y - point.Y);
        }

        #endregion 添加块

        #region  移除块

        /// <summary>
        /// 根据对象名称移除块
        /// </summary>
        /// <param name="name"></param>
        public void RemoveControl(string name) {
            // Matches the control's own Name, not BlockItem.Name. Only an empty string returns
            // early.
            if (name == string.Empty) {
                return;
            }
            // The loop returns right after Remove, because Remove modifies the list being
            // enumerated and continuing the foreach would throw.
            foreach (var controlItem in _contrlAryList) {
                if (controlItem.Control.Name == name) {
                    Remove(controlItem);
                    _selectedControl = null;
                    SelectedBlock = null;
                    this.Refresh();
                    return;
                }
            }
        }

        /// <summary>
        /// 根据基类对象移除块
        /// </summary>
        /// <param name="control"></param>
        public void RemoveControl(Control control) {
            if (control == null) {
                return;
            }
            // Matches by reference equality, using the default Control.Equals.
            foreach (var controlItem in _contrlAryList) {
                if (controlItem.Control.Equals(control)) {
                    Remove(controlItem);
                    _selectedControl = null;
                    SelectedBlock = null;
                    this.Refresh();
                    return;
                }
            }
        }

        /// <summary>
        /// 移除所有块
        /// </summary>
        public void RemoveAll() {
            if (_contrlAryList == null) {
                return;
            }
            // Iterates backwards because Remove deletes from the list, so the indices still to
            // visit stay valid.
            for (int i = _contrlAryList.Count - 1; i >= 0; i--) {
                Remove(_contrlAryList[i]);
            }
            _selectedControl = null;
            SelectedBlock = null;
            this.Refresh();
        }

        /// <summary>
        /// 从集合移除
        /// </summary>
        /// <param name="controlItem">块</param>
        private void Remove(BlockItem controlItem) {
            // A BlockItem leaves the list only if its control is still a child of this panel; an
            // item whose control was removed from Controls elsewhere stays listed.
            if (controlItem == null) {
                return;
            }
            if (this.Controls.Contains(controlItem.Control)) {
                this.Controls.Remove(controlItem.Control);
                if (_contrlAryList.Contains(controlItem)) {
                    _contrlAryList.Remove(controlItem);
                    // Handles are hidden because they may still surround the removed block.
                    HideHandles();
                }
            }
            // Selection is cleared even when the removed block was not the selected one.
            _selectedControl = null;
            SelectedBlock = null;
            this.Refresh();
        }

        #endregion

        #region 获取块

        /// <summary>
        /// 根据名称获取控件
        /// </summary>
        /// <param name="name">块名称</param>
        /// <returns>控件</returns>
        public Control GetControlByName(string name) {
            // Returns the first block whose BlockItem.Name matches; a null name never matches.
            if (_contrlAryList != null) {
                foreach (var controlItem in _contrlAryList) {
                    if (name != null && controlItem.Name == name) {
                        return controlItem.Control;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 根据编号获取控件
        /// </summary>
        /// <param name="id">块编号</param>
        /// <returns>控件</returns>
        public Control GetControlById(string id) {
            if (_contrlAryList != null) {
                foreach (var controlItem in _contrlAryList) {
                    // Compares the Id's string form, so an int id 3 matches "3". GetBlockById, by
                    // contrast, uses object equality.
                    if (id != null && controlItem.Id.ToString().Equals(id)) {
                        return controlItem.Control;
                    }
                }
            }
            return null;
        }

        #endregion

        #region 设置块

        /// <summary>
        /// 设置子块
        /// </summary>
        /// <param name="control">块控件</param>
        /// <param name="x">水平坐标</param>
        /// <param name="y">垂直坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        public void SetItemLocation(Control control, int x, int y, int width, int height) {
            // Expects a control that was already added; the private overload dereferences the
            // looked-up BlockItem.
            if (control != null) {
                SetItemLocation(GetItemByControl(control), x, y, width, height);
            }
        }

        #endregion

        #region 选中块及取消选中块

        /// <summary>
        /// 根据块名称选择块
        /// </summary>
        public void SelectBlockByName(string name) {
            // Empty or null names are ignored.
            if (string.IsNullOrEmpty(name)) { return; }
            var blockItem = GetBlockByName(name);
            if (blockItem != null) {
                // Selecting outlines the block, scrolls to it and raises AfterBlockSelected.
                SetSelectBlock(blockItem);
            }
        }

        /// <summary>
        /// 根据块编号选择块
        /// </summary>
        public void SelectBlockById(object id) {
            if (id == null) { return; }
            var blockItem = GetBlockById(id);
            if (blockItem != null) {
                SetSelectBlock(blockItem);
            }
        }

        /// <summary>
        /// 选中块
        /// </summary>
        /// <param name="blockItem">块</param>
        public void SelectBlock(BlockItem blockItem) {
            // A null block is ignored here, while UnselectBlock passes null on purpose to clear
            // the selection.
            if (blockItem == null) { return; }
            SetSelectBlock(blockItem);
        }

        /// <summary>
        /// 取消选中块
        /// </summary>
        public void UnselectBlock() {
            // Takes the null path of SetSelectBlock: removes the outline, clears SelectedBlock and
            // raises AfterBlockSelected with null.
            this.SetSelectBlock(null);
        }

        #endregion

        /// <summary>
        /// 内嵌按钮事件
        /// </summary>
        public event EventHandler OnToolStripItemClicked;

        /// <summary>
        /// 选中块事件
        /// </summary>
        public event AfterBlockSelectedEventHandler AfterBlockSelected;

        #region 注册事件

        /// <summary>
        /// 注册事件
        /// </summary>
        /// <param name="control"></param>
        private void RegisterEvent(Control control) {
            // These handlers keep _MControl and CurrentBlock pointing at the block under the
            // mouse.
            control.MouseDown += new MouseEventHandler(Control_MouseDown);
            control.MouseUp += new MouseEventHandler(Control_MouseUp);
            control.MouseMove += new MouseEventHandler(Control_MouseMove);
            control.MouseEnter += new EventHandler(Control_MouseEnter);
            control.MouseLeave += new EventHandler(Control_MouseLeave);
            control.Click += new EventHandler(Control_Click);
            // Both attached handlers have empty bodies, so size and location changes trigger
            // nothing.
            control.SizeChanged += new EventHandler(control_SizeChanged);
            control.LocationChanged += new EventHandler(control_LocationChanged);
            // Covers only direct children present at registration. Their click, move and enter
            // events are forwarded to the block, so hovering over a child still shows the top bar.
            foreach (Control c in control.Controls) {
                c.Click += new EventHandler(_control_Click);
                c.MouseMove += new MouseEventHandler(_control_MouseMove);
                c.MouseEnter += new EventHandler(_control_MouseEnter);

                // When a child later gains a control, that new grandchild is wired through
                // _control_ControlAdded. Controls added directly to the block afterwards are not
                // wired.
                c.ControlAdded += new ControlEventHandler(_control_ControlAdded);
            }
        }

        /// <summary>
        /// Treats the last control in the child's collection as the newly added one.
        /// </summary>
        private void _control_ControlAdded(object sender, ControlEventArgs e) {
            Control control = (Control)sender;
            Control cc = control.Controls[control.Controls.Count - 1];
            // Unsubscribes first, so a control added again does not receive the handlers twice;
            // removing a handler that is not attached does nothing.
            cc.Click -= _control_Click;
            cc.MouseMove -= _control_MouseMove;
            cc.MouseEnter -= _control_MouseEnter;

            cc.Click += new EventHandler(_control_Click);
            cc.MouseMove += new MouseEventHandler(_control_MouseMove);
            cc.MouseEnter += new EventHandler(_control_MouseEnter);
        }

        #region New Event

        /// <summary>
        /// These forwarders pass the owning block as sender. The event args keep coordinates
        /// relative to the child, not the block.
        /// </summary>
        private void _control_MouseEnter(object sender, EventArgs e) {
            Control control = FindParent(sender);
            if (control != null) {
                Control_MouseEnter(control, e);
            }
        }

        private void _control_MouseMove(object sender, MouseEventArgs e) {
            Control control = FindParent(sender);
            if (control != null) {
                Control_MouseMove(control, e);
            }
        }

        private void _control_Click(object sender, EventArgs e) {
            Control control = FindParent(sender);
            if (control != null) {
                Control_Click(control, e);
            }
        }

        /// <summary>
        /// Walks up from the sender's parent until it finds an ancestor whose parent has this
        /// control's runtime type, and returns that ancestor, which is the block. A direct child of
        /// a block yields the block at the first step. It returns null when no such ancestor
        /// exists. The sender itself is never returned, and it must have a parent.
        /// </summary>
        private Control FindParent(object sender) {
            Control control = (Control)sender;
            Control ancestor = control.Parent;
            Control result = null;
            while (ancestor.Parent != null) {
                if (ancestor.Parent.GetType().Equals(this.GetType())) {
                    result = ancestor;
                    break;
                }
                ancestor = ancestor.Parent;
            }
            return result;
        }

        #endregion

        private void control_LocationChanged(object sender, EventArgs e) { }

        private void control_SizeChanged(object sender, EventArgs e) { }

        #endregion

        /// <summary>
        /// 绘画事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件参数</param>
        private void DragContainer_Paint(object sender, PaintEventArgs e) {
            // Runs on every paint but adds buttons only once. The names btn_Location and
            // btn_Remove are what toolStrip_ItemClicked switches on. The image keys come from
            // InitializeComponent.
            if (_isLoad == false && ToolStripStyle == ToolStyles.Default) {
                BlockToolStrip.BackColor = Color.WhiteSmoke;

                ToolStripItem btn_Location = BlockToolStrip.Items.Add("设置位置");
                btn_Location.Name = "btn_Location";
                btn_Location.Image = imageList.Images["weizhishezhi-02"];
                btn_Location.DisplayStyle = ToolStripItemDisplayStyle.Image;

                ToolStripItem btn_Remove = BlockToolStrip.Items.Add("删除");
                btn_Remove.Name = "btn_Remove";
                btn_Remove.Image = imageList.Images["panelguanbi-02"];
                btn_Remove.DisplayStyle = ToolStripItemDisplayStyle.Image;
                _isLoad = true;
            }
        }

        /// <summary>
        /// 块策略
        /// </summary>
        private void ControlLocality() {
            // Pulls _MControl back inside its parent. With a parent width of 500, a block at X 400
            // with width 200 moves to Left 300. A block 600 wide gets Left 0, and its width is cut
            // to this panel's width.
            if (_MControl.Location.X + _MControl.Width > _MControl.Parent.Width) {//水平方向
                int left = _MControl.Parent.Width - _MControl.Width;
                _MControl.Left = left > 0 ? left : 0;
                if (_MControl.Width > this.Width) { _MControl.Width = this.Width; }//宽度大于容器的宽度
            }
            if (_MControl.Location.Y + _MControl.Height > _MControl.Parent.Height) {//垂直方向
                int top = _MControl.Parent.Height - _MControl.Height;
                _MControl.Top = top > 0 ? top : 0;
                if (_MControl.Height > this.Height) { _MControl.Height = this.Height; }//高度大于容器高度
            }
            // Negative positions are clamped to zero last, after the right and bottom checks.
            if (_MControl.Location.X < 0) {
                _MControl.Left = 0;
            }
            if (_MControl.Location.Y < 0) {
                _MControl.Top = 0;
            }
        }

        /// <summary>
        /// 隐藏锚点
        /// </summary>
        private void HideHandles() {
            // Hides all three handles without removing them from Controls.
            for (int i = 0; i < _lbl.Length; i++) {
                _lbl[i].Visible = false;
            }
        }

        /// <summary>
        /// 移动锚点
        /// </summary>
        private void MoveHandles() {
            if (!AllowMove) {
                return;
            }
            // Handles are placed in panel client coordinates around _MControl, which must be set.
            // For a block at (10,20) sized 200x100: handleX is 3, handleY is 13, ctlWidth is 207
            // and ctlHeight is 107. This gives handle 0 at (207,66), handle 1 at (207,117) and
            // handle 2 at (106,117). Each is 7 px, straddling the right edge (210) and the bottom
            // edge (120).
            int handleX = _MControl.Left - BOX_SIZE;
            int handleY = _MControl.Top - BOX_SIZE;
            int ctlWidth = _MControl.Width + BOX_SIZE;
            int ctlHeight = _MControl.Height + BOX_SIZE;
            int marginWidth = MARGIN;

            int[] left = new int[] {
                    handleX+ctlWidth - marginWidth,//第一个点
                    handleX+ctlWidth - marginWidth,//第二个点
                    handleX+ctlWidth/2 };//第三个点

            int[] top = new int[] {
                    handleY+ctlHeight/2,
                    handleY+ctlHeight-marginWidth,
                    handleY+ctlHeight-marginWidth};
            for (int i = 0; i < _lbl.Length; i++) {
                this._lbl[i].SetBounds(left[i], top[i], BOX_SIZE, BOX_SIZE);
            }
        }

        /// <summary>
        /// 显示锚点
        /// </summary>
        private void ShowHandles() {
            // Showing requires a working block; the handles appear only if a mouse press has
            // already added them to Controls.
            if (AllowMove && _MControl != null) {
                for (int i = 0; i < _lbl.Length; i++) {
                    _lbl[i].Visible = true;
                }
            }
        }

        #region 顶部按钮方法

        /// <summary>
        /// 右边按钮单击事件，用于隐藏工具栏
        /// </summary>
        private void picBoxRight_Click(object sender, EventArgs e) {
            // Hides the top bar and resets the block's flags, so the next hover shows the left
            // button instead.
            HideTopPanel();
        }

        /// <summary>
        /// 右边按钮进入事件，用于显示提示信息
        /// </summary>
        private void picBoxRight_MouseEnter(object sender, EventArgs e) {
            toolTip1.SetToolTip(picBoxRight, "隐藏");
        }

        /// <summary>
        /// 左工具栏按钮单击事件
        /// </summary>
        private void picBoxLeft_Click(object sender, EventArgs e) {
            // Relies on _MControl and CurrentBlock having been set by the hover that displayed
            // this button.
            ShowTopPanel();
            picBoxLeft.Hide();
        }

        /// <summary>
        /// 左工具栏按钮进入事件
        /// </summary>
        private void picBoxLeft_MouseEnter(object sender, EventArgs e) {
            // The tooltip is set only when moving is allowed.
            if (AllowMove) {
                toolTip1.SetToolTip(picBoxLeft, "展开");
            }
        }

        #endregion 顶部按钮方法

        /// <summary>
        /// 设置块的位置
        /// </summary>
        /// <param name="control">当前块</param>
        private void SetLocation(Control control) {
            // Starts at MARGIN and keeps the largest bottom edge, plus MARGIN, of any other block,
            // in content coordinates. Example: blocks at content Y 3 (height 200) and Y 206
            // (height 150) give 206, then 359, so the new block goes to Y 359. The Count > 1 test
            // holds whenever another block exists, because the new block is already listed.
            this.currY = MARGIN;
            if (_contrlAryList != null) {
                foreach (var conItem in _contrlAryList) {
                    if (!conItem.Control.Equals(control)) {
                        if (currY < conItem.Control.Location.Y - AutoScrollPosition.Y + conItem.Control.Height + MARGIN) {
                            currY = _contrlAryList.Count > 1
                                        ? conItem.Control.Location.Y - AutoScrollPosition.Y + conItem.Control.Height + MARGIN
                                        : currY;
                        }
                    }
                }
            }
            // Adding AutoScrollPosition, which is zero or negative, turns the content position
            // into a client position.
            control.Location = new Point(currX + AutoScrollPosition.X, currY + AutoScrollPosition.Y);
        }

        /// <summary>
        /// 面板鼠标移动事件
        /// </summary>
        private void DragContainer_MouseMove(object sender, MouseEventArgs e) {
            // Only reached over empty background, because blocks receive their own mouse moves.
            panelTop.Hide();
            picBoxLeft.Hide();
        }

        /// <summary>
        /// 面板单击事件
        /// </summary>
        private void DragContainer_Click(object sender, EventArgs e) {
            HideHandles();
        }

        /// <summary>
        /// 显示顶部按钮
        /// </summary>
        private void ShowTopPanel() {
            if (!AllowMove) {
                return;
            }
            // A single panelTop serves all blocks. Showing it on a block re-parents it, with the
            // toolbar and right button, from any previous block. It is docked to the top and
            // matches the block's width.
            panelTop.Size = new Size(_MControl.Width, toolStrip.Height);
            panelTop.BackColor = ToolStripBackColor;//设置顶部栏的背景颜色
            panelTop.Parent = _MControl;
            toolStrip.Parent = panelTop;
            panelTop.Dock = DockStyle.Top;
            toolStrip.Dock = DockStyle.None;

            picBoxRight.Parent = panelTop;
            picBoxRight.Dock = DockStyle.Right;
            panelTop.Hide();
            panelTop.Show();
            // CurrentBlock must be non-null here. TopPanelShow makes later hovers over the block's
            // top strip reveal the bar in Control_MouseMove.
            CurrentBlock.TopPanelShow = true;
            CurrentBlock.LeftBtnShow = true;
            picBoxRight.Location = new Point(toolStrip.Width - picBoxRight.Width, 0);
            picBoxRight.Height = toolStrip.Height;
            // Right-aligns the toolbar before the right button. For a 300 px block, a 100 px strip
            // and a 14 px button, it lands at X 186.
            toolStrip.Location = new Point(_MControl.Width - toolStrip.Width - picBoxRight.Width, 0);
            // Removing before adding keeps exactly one subscription despite repeated calls.
            toolStrip.ItemClicked -= new ToolStripItemClickedEventHandler(toolStrip_ItemClicked);
            toolStrip.ItemClicked += new ToolStripItemClickedEventHandler(toolStrip_ItemClicked);
            panelTop.BringToFront();
        }

        /// <summary>
        /// 隐藏顶部按钮
        /// </summary>
        private void HideTopPanel() {
            // Only hides the bar; it stays parented to the block until another block shows it.
            if (!AllowMove) {
                return;
            }
            panelTop.Hide();
            CurrentBlock.TopPanelShow = false;
            CurrentBlock.LeftBtnShow = false;
        }

        /// <summary>
        /// 顶部栏绘画事件
        /// </summary>
        private void PanelTopPaint(object sender, PaintEventArgs e) {
            // Draws the Caption, or the Name when the caption is empty, at (MARGIN, MARGIN);
            // CurrentBlock must be non-null.
            if (_MControl == null || !AllowMove) { return; }
            try {
                e.Graphics.DrawString(
                    string.IsNullOrEmpty(CurrentBlock.Caption) ? CurrentBlock.Name : CurrentBlock.Caption,
                    new Font("宋体", 10, FontStyle.Regular), Brushes.Black, new Point(MARGIN, MARGIN));
            } finally {
                GC.Collect();
            }
        }

        /// <summary>
        /// 顶部栏鼠标松开事件
        /// </summary>
        private void panelTop_MouseUp(object sender, MouseEventArgs e) {
            // Ends a top-bar drag and re-shows the handles at the block's new position.
            try {
                this.Cursor = Cursors.Default;
                _IsMouseDown = false;
                _dragging = false;
                MoveHandles();
                ShowHandles();
                this.Visible = true;
            } catch (Exception) {
                throw;
            } finally {
                _IsMouseDown = false;
            }

        }

        /// <summary>
        /// 顶部栏鼠标移动事件
        /// </summary>
        private void panelTop_MouseMove(object sender, MouseEventArgs e) {
            // Falls back to the block hosting the top bar when no working block is set.
            if (_MControl == null) { _MControl = (sender as Control).Parent; }
            // Moves the block by the screen-cursor delta since the previous event, then resets the
            // reference. With Left 50 and the cursor moving from X 400 to 410, Left becomes 60.
            if (_IsMouseDown && e.Button == MouseButtons.Left) {
                int left = _MControl.Left + Cursor.Position.X - _oPointClicked.X;
                int top = _MControl.Top + Cursor.Position.Y - _oPointClicked.Y;
                _oPointClicked = Cursor.Position;

                #region ?
                // Clamps to zero only when not scrolled on that axis. When scrolled,
                // AutoScrollPosition is negative, and negative client coordinates still lie inside
                // the content.
                if (this.AutoScrollPosition.X >= 0) {
                    left = left < 0 ? 0 : left;
                }
                if (this.AutoScrollPosition.Y >= 0) {
                    top = top < 0 ? 0 : top;
                }
                this._MControl.Left = left;
                this._MControl.Top = top;
                #endregion
            }
        }

        /// <summary>
        /// 顶部栏鼠标按下事件
        /// </summary>
        private void panelTop_MouseDown(object sender, MouseEventArgs e) {
            // The pressed top bar's parent becomes the working block. The cursor origin is
            // recorded, and the handles are added to this panel and brought to the front so they
            // can later sit above blocks.
            if (e.Button == MouseButtons.Left) {
                _MControl = (sender as Control).Parent;
                this.Cursor = Cursors.SizeAll;
                _IsMouseDown = true;
                _oMouseDown = _MControl.Location;
                Point msPoint = Cursor.Position;
                _oPointClicked = new Point(msPoint.X, msPoint.Y);
                for (int i = 0; i < _lbl.Length; i++) {
                    this.Controls.Add(this._lbl[i]);
                    _lbl[i].BringToFront();
                }
            }
            // Handles stay hidden for the whole drag, whatever button was pressed.
            HideHandles();
        }

        /// <summary>
        /// 顶部栏双击事件
        /// </summary>
        private void panelTop_DoubleClick(object sender, EventArgs e) {
            // Toggles docking. On the first double-click, the bounds are saved and the block grows
            // to the panel's size, moving to the content origin only when it is the sole block. On
            // the next, the saved size returns, and the location is restored only for a sole
            // block.
            panelTop.Hide();
            _MControl = (sender as Control).Parent;
            if (!CurrentBlock.Docks) {
                CurrentBlock.OriginalPoint = _MControl.Location;
                CurrentBlock.OriginalSize = _MControl.Size;
                _MControl.BringToFront();
                if (_contrlAryList.Count == 1) {
                    this._MControl.Top = AutoScrollPosition.Y;
                    this._MControl.Left = AutoScrollPosition.X;
                }
                this._MControl.Width = this.Width;
                this._MControl.Height = this.Height;
            } else {
                if (_contrlAryList.Count == 1) {
                    _MControl.Location = CurrentBlock.OriginalPoint;
                }
                _MControl.Size = CurrentBlock.OriginalSize;
            }
            CurrentBlock.Docks = !CurrentBlock.Docks;
        }

        /// <summary>
        /// 块点击事件
        /// </summary>
        private void Control_Click(object sender, EventArgs e) {
            // When the click comes from the mouse, e is a MouseEventArgs; handles are moved only
            // for a left click.
            _MControl = sender as Control;
            MouseEventArgs mouseArgs = e as MouseEventArgs;
            if (mouseArgs != null && mouseArgs.Button == MouseButtons.Left) {
                MoveHandles();
            }

            #region 切换块
            // A sender that is not a registered block yields null, which clears the selection.
            BlockItem blockItem = this.GetItemByControl(_MControl);
            SetSelectBlock(blockItem);
            #endregion

        }

        /// <summary>
        /// 块鼠标按下事件
        /// </summary>
        private void Control_MouseDown(object sender, MouseEventArgs e) {
            // A left press makes the sender the working block. With moving disabled, it returns
            // before the handles are added and hidden.
            if (e.Button == MouseButtons.Left) {
                _MControl = sender as Control;
                if (!AllowMove) {
                    return;
                }
                for (int i = 0; i < _lbl.Length; i++) {
                    this.Controls.Add(this._lbl[i]);
                    _lbl[i].BringToFront();
                }
            }
            // Presses other than left only hide the handles.
            HideHandles();
        }

        /// <summary>
        /// 块鼠标松开事件
        /// </summary>
        private void Control_MouseUp(object sender, MouseEventArgs e) {
            // On left release, the handles reappear at the block's current bounds.
            if (e.Button == MouseButtons.Left) {
                MoveHandles();
                ShowHandles();
            }
        }

        /// <summary>
        /// 块鼠标移动事件
        /// </summary>
        private void Control_MouseMove(object sender, MouseEventArgs e) {
            // The sender is adopted only when no working block exists; otherwise
            // Control_MouseEnter or Control_MouseDown has already set it.
            if (_MControl == null) {
                _MControl = sender as Control;
            }
            panelTop.Width = _MControl.Width;
            BlockItem item = GetItemByControl(_MControl);
            // CurrentBlock follows the working block; if that control is not registered, the
            // method stops here.
            this.CurrentBlock = item;
            if (item == null) { return; }
            // The top bar appears only while the pointer is inside the top strip of a block whose
            // bar was expanded with the left button. e is relative to the sender, which may be a
            // forwarded child.
            if (item.TopPanelShow && AllowMove) {//顶部栏显示情况下
                if (e.Y < panelTop.Height && e.X < panelTop.Width) {
                    ShowTopPanel();//顶部栏显示
                    item.TopPanelShow = true;
                    picBoxLeft.Hide();
                } else {
                    panelTop.Hide();
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// 块鼠标离开事件
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 块鼠标进入事件
        /// </summary>
        private void Control_MouseEnter(object sender, EventArgs e) {
            // Entering a different block switches the working block and hides the handles, which
            // still surround the previous one.
            if (_MControl == null || !_MControl.Equals((Control)sender)) {
                _MControl = (Control)sender;
                HideHandles();
            }
            // The shared left button moves into the block only while its bar is collapsed; when
            // the bar is expanded, Control_MouseMove shows the bar instead.
            panelTop.Hide();
            picBoxLeft.Hide();
            this.Cursor = Cursors.Default;
            BlockItem item = GetItemByControl(_MControl);
            this.CurrentBlock = item;
            if (item == null) { return; }
            if (AllowMove && item.TopPanelShow == false) {
                picBoxLeft.Height = toolStrip.Height;
                picBoxLeft.BackColor = LeftButtonBackColor;
                picBoxLeft.Parent = _MControl;
                picBoxLeft.BringToFront();
                picBoxLeft.Show();
                item.LeftBtnShow = true;
            }
        }

        /// <summary>
        /// 鼠标按下按钮
        /// </summary>
        private void handle_MouseDown(object sender, MouseEventArgs e) {
            // Snapshots the bounds and the cursor at the press. The toolbar and handles are hidden
            // while resizing.
            if (e.Button == MouseButtons.Left) {
                _dragging = true;
                _startl = _MControl.Left;
                _startt = _MControl.Top;
                _startw = _MControl.Width;
                _starth = _MControl.Height;
                toolStrip.Hide();
                HideHandles();
                _oHandDown = Cursor.Position;
            }
        }

        /// <summary>
        /// 鼠标移动按钮
        /// </summary>
        private void handle_MouseMove(object sender, MouseEventArgs e) {
            // The size is computed from the snapshot plus the total cursor delta, not
            // incrementally. Starting at width 300 with the press at X 800, a cursor at 700 gives
            // 200, and at 650 gives 150, which is raised to minSize. Only width and height change,
            // never Left or Top. The sender must be one of the handle labels.
            int width = _MControl.Width, height = _MControl.Height;
            if (_dragging) {
                switch (((sender as Label).TabIndex)) {
                    case 0: {
                            width = _startw + Cursor.Position.X - _oHandDown.X;
                            width = width > minSize ? width : this.minSize;
                            _MControl.Width = width;
                        } break;
                    case 1: {
                            width = _startw + Cursor.Position.X - _oHandDown.X;
                            width = width > minSize ? width : this.minSize;
                            height = _starth + Cursor.Position.Y - _oHandDown.Y;
                            height = height > minSize ? height : this.minSize;
                            _MControl.Width = width;
                            _MControl.Height = height;
                        } break;
                    case 2: {
                            height = _starth + Cursor.Position.Y - _oHandDown.Y;
                            height = height > minSize ? height : this.minSize;
                            _MControl.Height = height;
                        } break;
                }
            }
        }
        /// <summary>
        /// 鼠标松开按钮
        /// </summary>
        private void handle_MouseUp(object sender, MouseEventArgs e) {
            // Re-places the handles around the new size, shows them and restores the toolbar.
            try {
                _dragging = false;
                MoveHandles();
                ShowHandles();
                toolStrip.Show();
            } catch (Exception) {
                throw;
            } finally {
                _dragging = false;
            }
        }

        #region 枚举

        /// <summary>
        /// 调整方向
        /// </summary>
        private enum SizeDirection {
            /// <summary>
            /// Selects which axis CalculateWidthOrHeight limits.
            /// </summary>
            Width, Height
        }

        #endregion

        #region 集合处理

        /// <summary>
        /// 自动调整宽度或高度，防止块之间重叠
        /// </summary>
        /// <param name="direction">调整方向</param>
        /// <param name="control">调整的控件</param>
        /// <param name="value">调整的值</param>
        private int CalculateWidthOrHeight(SizeDirection direction, Control control, int value) {
            // For Width, it finds the first other block in list order that starts to the right and
            // overlaps vertically, where the proposed right edge would come within MARGIN of it.
            // It then cuts value to stop MARGIN short. Example: Left 10, Top 0, Height 100,
            // against a block at Left 300, Top 50, with value 295: 305 ≥ 297, so value becomes
            // 287. Height works the same way on the other axis.
            switch (direction) {
                case SizeDirection.Width:
                    foreach (var controlItem in _contrlAryList) {
                        if (!controlItem.Control.Equals(control)//排除自己
                            && (control.Left < controlItem.Control.Left//当前控件在控件集合的左侧
                            && control.Top + control.Height > controlItem.Control.Top//当前控件的上边界大于控件集合的上边界
                            && control.Top < controlItem.Control.Top + controlItem.Control.Height//当前控件的上边界小于控件集合的下边界
                            && control.Left + value >= controlItem.Control.Left - MARGIN)) {//调整后宽度小于等于控件集合的水平距离减去边距
                            value = controlItem.Control.Left - control.Left - MARGIN;
                            break;
                        }
                    }
                    break;
                case SizeDirection.Height:
                    foreach (var controlItem in _contrlAryList) {
                        if (!controlItem.Control.Equals(control)//排除自己
                            && (control.Top < controlItem.Control.Top//当前控件在控件集合的上侧
                            && control.Left + control.Width > controlItem.Control.Left//当前控件的右边界大于控件集合的左边界
                            && control.Left < controlItem.Control.Left + controlItem.Control.Width//当前控件的左边界小于控件集合的右边界
                            && control.Top + value >= controlItem.Control.Top - MARGIN)) {//调整后高度小于等于控件集合的垂直距离减去边距
                            value = controlItem.Control.Top - control.Top - MARGIN;
                            break;
                        }
                    }
                    break;
            }
            return value;
        }

        /// <summary>
        /// 根据控件取块
        /// </summary>
        /// <param name="control">块控件</param>
        /// <returns>块</returns>
        private BlockItem GetItemByControl(Control control) {
            // Reference lookup; a null list or null control returns null.
            if (_contrlAryList == null || control == null) {
                return null;
            }
            foreach (var controlItem in _contrlAryList) {
                if (controlItem.Control.Equals(control)) {
                    return controlItem;
                }
            }
            return null;
        }

        #endregion

        #region 工具栏

        /// <summary>
        /// 工具栏事件
        /// </summary>
        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            // When a caller subscribes to OnToolStripItemClicked, every toolbar click goes to it
            // and the built-in buttons do nothing.
            if (this.OnToolStripItemClicked != null) {
                this.OnToolStripItemClicked(sender, e);
            } else {
                switch (e.ClickedItem.Name) {
                    case "btn_Location":
                        #region 设置位置
                        // Converts the block's client position to content coordinates for the
                        // dialog by subtracting the zero-or-negative scroll offset.
                        Point point = CurrentBlock.Control.Location;
                        int left = point.X;
                        point = CurrentBlock.Control.Location;
                        int top = point.Y;
                        int width = CurrentBlock.Control.Width;
                        int height = CurrentBlock.Control.Height;
                        left -= AutoScrollPosition.X;
                        top -= AutoScrollPosition.Y;
                        FormPoint formPoint = new FormPoint(left, top, width, height);
                        formPoint.ShowDialog();
                        // The dialog reports through Tag as "left,top,width,height". A null Tag
                        // applies nothing, and a parse failure leaves the block unchanged.
                        if (formPoint.Tag != null) {
                            string[] points = formPoint.Tag.ToString().Split(',');
                            try {
                                left = Convert.ToInt32(points[0].ToString());
                                top = Convert.ToInt32(points[1].ToString());
                                width = Convert.ToInt32(points[2].ToString());
                                height = Convert.ToInt32(points[3].ToString());
                                this.SetItemLocation(CurrentControl, Convert.ToInt32(points[0].ToString()), Convert.ToInt32(points[1].ToString()), Convert.ToInt32(points[2].ToString()), Convert.ToInt32(points[3].ToString()));
                            } catch (Exception) {
                            }
                        }
                        #endregion
                        break;
                    case "btn_Remove":
                        #region 删除块
                        // Button2 makes Cancel the default. Removal targets the working block, and
                        // the message shows its Caption.
                        if (MessageBox.Show("确定要删除块\"" + CurrentBlock.Caption + "\"吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK) {
                            RemoveControl(CurrentControl);
                        }
                        #endregion
                        break;
                }
            }
        }

        /// <summary>
        /// 判断指定的坐标点是否存在块
        /// </summary>
        /// <param name="x">水平坐标</param>
        /// <param name="y">垂直坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        /// <param name="controlItem">不需要进行判断的块</param>
        /// <returns></returns>
        private bool ExistsItemByPoint(int x, int y, int width, int height, BlockItem controlItem) {
            // Works in content coordinates, and negative x and y are clamped to 0. First, the
            // rectangle's top-left point lying inside another block, edges included, means
            // occupied. Blocks entirely above or below are skipped. Of the rest, a start inside
            // the block's width or a right edge reaching its left side means occupied. Example:
            // block (100,100) 200x200, and a proposed x 50, y 150, width 100. The vertical range
            // overlaps, x is left of the block, and 150 ≥ 100, so the result is true.
            x = x < 0 ? 0 : x;
            y = y < 0 ? 0 : y;
            foreach (var item in _contrlAryList) {
                if (!item.Control.Equals(controlItem.Control)) {
                    if (y >= item.Control.Location.Y - AutoScrollPosition.Y &&
                          y <= item.Control.Location.Y - AutoScrollPosition.Y + item.Control.Height &&
                         (x >= item.Control.Location.X - AutoScrollPosition.X &&
                          x <= item.Control.Location.X - AutoScrollPosition.X + item.Control.Width)) {
                        return true;
                    }

                    if (y > item.Control.Location.Y - AutoScrollPosition.Y + item.Control.Height) { continue; }
                    if (y + height < item.Control.Location.Y - AutoScrollPosition.Y) { continue; }
                    if (x >= item.Control.Location.X - AutoScrollPosition.X &&
                        x < item.Control.Location.X - AutoScrollPosition.X + item.Control.Width)
                        return true;
                    if (x >= item.Control.Location.X - AutoScrollPosition.X) { continue; }
                    if (x + width < item.Control.Location.X - AutoScrollPosition.X) { continue; }
                    return true;
                }
            }
            return false;
        }

        #endregion

        /// <summary>
        /// 滚动到控件
        /// </summary>
        protected override Point ScrollToControl(Control activeControl) {
            // Returning the current display origin means focusing a child does not make the panel
            // jump its scroll position to that child.
            return DisplayRectangle.Location;
        }

        #region 选中块

        /// <summary>
        /// 绘制控件边框
        /// </summary>
        /// <param name="control">控件</param>
        /// <param name="color">颜色</param>
        /// <param name="selected">状态</param>
        private void DrawControlBound(Control control, Color color, bool selected) {
            // Only UserControl blocks get a visible mark, through BorderStyle; other control types
            // show no selection.
            if (control == null || control.GetType().Equals(this.GetType())) {
                return;
            }
            UserControl userControl = control as UserControl;
            if (userControl == null) {
                return;
            }
            try {
                if (selected) {
                    userControl.BorderStyle = BorderStyle.FixedSingle;
                } else {
                    userControl.BorderStyle = BorderStyle.None;
                }
            } finally {
                GC.Collect();
            }
        }

        /// <summary>
        /// 设置块的位置
        /// </summary>
        /// <param name="controlitem">块</param>
        /// <param name="x">水平坐标</param>
        /// <param name="y">垂直坐标</param>
        /// <param name="width">宽度</param>
        /// <param name="height">高度</param>
        private void SetItemLocation(BlockItem controlitem, int x, int y, int width, int height) {
            // x and y are content coordinates. If overlap is disallowed and the spot is occupied,
            // nothing changes. Sizes at or below minSize become minSize: with 200, a width of 150
            // becomes 200 and a height of 250 stays.
            if (controlitem.Control != null) {
                if (AllowOverlap == false) {
                    if (ExistsItemByPoint(x, y, width, height, controlitem)) {
                        return;
                    }
                }
                x += AutoScrollPosition.X;
                y += AutoScrollPosition.Y;
                controlitem.Control.Location = new Point(x, y);
                controlitem.Control.Width = width <= this.minSize ? this.minSize : width;
                controlitem.Control.Height = height <= this.minSize ? this.minSize : height;
                // Gives MoveHandles a target when no block is active; otherwise the handles go
                // around the existing working block, which may differ from this one.
                if (_MControl == null) {
                    this._MControl = controlitem.Control;
                }
                MoveHandles();
                ShowHandles();
            }
        }

        /// <summary>
        /// 设置选中块
        /// </summary>
        /// <param name="blockItem">块</param>
        private void SetSelectBlock(BlockItem blockItem) {
            // The null path removes the old outline and raises the event with null;
            // _selectedControl keeps its previous value.
            if (blockItem == null) {
                if (SelectedControl != null) {
                    DrawControlBound(SelectedControl, BackColor, false);
                }
                SelectedBlock = null;
                if (AfterBlockSelected != null) {
                    this.AfterBlockSelected(this, blockItem);
                }
                return;
            }
            //再次选中处理
            if (SelectedControl != null && !SelectedControl.Equals(blockItem.Control)) {
                DrawControlBound(SelectedControl, BackColor, false);
            }
            _selectedControl = blockItem.Control;
            SelectedBlock = blockItem;
            DrawControlBound(SelectedControl, SelectedBlockBoundColor, true);

            // Scrolls so the selected block sits 20 px inside the view's top-left. Scrolled to
            // 100, a block at client Y 50 is at content 150, so the view scrolls to 130.
            var scroll = new Point(_selectedControl.Location.X - this.AutoScrollPosition.X - 20,
                _selectedControl.Location.Y - this.AutoScrollPosition.Y - 20);
            this.AutoScrollPosition = scroll;

            // Raised after the state update, so handlers see the new SelectedBlock.
            if (AfterBlockSelected != null) {
                this.AfterBlockSelected(this, blockItem);
            }
        }

        /// <summary>
        /// 根据块名称获取块
        /// </summary>
        /// <param name="name">块名称</param>
        /// <returns>块</returns>
        public BlockItem GetBlockByName(string name) {
            // Exact match on BlockItem.Name; the first match wins.
            if (string.IsNullOrEmpty(name) || _contrlAryList == null) {
                return null;
            }
            foreach (var blockItem in _contrlAryList) {
                if (blockItem.Name == name) {
                    return blockItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据块ID获取块
        /// </summary>
        /// <param name="id">块ID</param>
        /// <returns>块</returns>
        public BlockItem GetBlockById(object id) {
            // Uses object equality, so boxed int 2 matches int 2 but not long 2 or the string "2".
            if (id == null || _contrlAryList == null) { return null; }
            foreach (var blockItem in _contrlAryList) {
                if (blockItem.Id.Equals(id)) {
                    return blockItem;
                }
            }
            return null;
        }

        #endregion

        #region 方法

        /// <summary>
        /// 选中块事件
        /// </summary>
        /// <param name="sender">源对象</param>
        /// <param name="blockItem">块</param>
        public delegate void AfterBlockSelectedEventHandler(object sender, BlockItem blockItem);

        #endregion

        #region 工具栏样式

        /// <summary>
        /// 工具栏样式
        /// </summary>
        public enum ToolStyles {
            /// <summary>
            /// 默认
            /// </summary>
            Default,
            /// <summary>
            /// 自定义
            /// </summary>
            Customize
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the tooltip and image list, so Dispose releases them.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Single toolbar, top bar and picture buttons shared by all blocks; ShowTopPanel and
        /// Control_MouseEnter re-parent them into the active block.
        /// </summary>
        private ToolStrip toolStrip;
        private Panel panelTop;
        private PictureBox picBoxLeft;
        private ToolTip toolTip1;
        private PictureBox picBoxRight;
        private ImageList imageList;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the shared components and loads their images from resources. The image keys set
        /// here are looked up on first paint. AutoScroll lets blocks extend past the visible area
        /// and gives AutoScrollPosition meaning.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DragContainer));
            this.toolStrip = new ToolStrip();
            this.panelTop = new Panel();
            this.picBoxLeft = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.picBoxRight = new PictureBox();
            this.imageList = new ImageList(this.components);
            ((ISupportInitialize)(this.picBoxLeft)).BeginInit();
            ((ISupportInitialize)(this.picBoxRight)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = Color.Honeydew;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(100, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // panelTop
            // 
            this.panelTop.BackColor = Color.SkyBlue;
            this.panelTop.Cursor = Cursors.SizeAll;
            this.panelTop.Location = new Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(200, 100);
            this.panelTop.TabIndex = 0;
            // 
            // picBoxLeft
            // 
            this.picBoxLeft.BackColor = Color.MediumAquamarine;
            this.picBoxLeft.BackgroundImage = ((Image)(resources.GetObject("picBoxLeft.BackgroundImage")));
            this.picBoxLeft.BackgroundImageLayout = ImageLayout.Center;
            this.picBoxLeft.BorderStyle = BorderStyle.FixedSingle;
            this.picBoxLeft.Cursor = Cursors.Hand;
            this.picBoxLeft.Location = new Point(0, 0);
            this.picBoxLeft.Name = "picBoxLeft";
            this.picBoxLeft.Size = new Size(14, 41);
            this.picBoxLeft.TabIndex = 0;
            this.picBoxLeft.TabStop = false;
            // 
            // picBoxRight
            // 
            this.picBoxRight.BackColor = Color.Honeydew;
            this.picBoxRight.BackgroundImage = ((Image)(resources.GetObject("picBoxRight.BackgroundImage")));
            this.picBoxRight.BackgroundImageLayout = ImageLayout.Center;
            this.picBoxRight.BorderStyle = BorderStyle.FixedSingle;
            this.picBoxRight.Cursor = Cursors.Hand;
            this.picBoxRight.Location = new Point(0, 0);
            this.picBoxRight.Name = "picBoxRight";
            this.picBoxRight.Size = new Size(14, 41);
            this.picBoxRight.TabIndex = 0;
            this.picBoxRight.TabStop = false;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "arror-l");
            this.imageList.Images.SetKeyName(1, "arror-r");
            this.imageList.Images.SetKeyName(2, "panelguanbi-02");
            this.imageList.Images.SetKeyName(3, "weizhishezhi-02");
            // 
            // DragContainer
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(0, 20);
            ((ISupportInitialize)(this.picBoxLeft)).EndInit();
            ((ISupportInitialize)(this.picBoxRight)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
