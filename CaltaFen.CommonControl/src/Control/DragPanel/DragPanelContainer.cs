/*
 * A WinForms panel that holds DragPanel items in a left-to-right, wrapping flow and lets the user
 * drag one item onto another to reorder them. Add and Remove keep the items list, each item's
 * Index and the child Controls in step, then lay the items out through SetLocationOfIndex. That
 * method carries its write position between calls in the shared currX/currY fields, so callers
 * seed those fields before looping over consecutive indexes. A drag has three steps: mouse-down
 * records the start position and grab point, mouse-move moves the item and outlines the target
 * under it, and mouse-up either renumbers and re-flows the items through ReSetDragPanelLocation or
 * snaps the item back. The mouse handlers ignore their sender and act on CurrencyItem, which Add
 * and clicks set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.ComponentModel.Design;
using System.Threading;

namespace CaltaFen.CommonControl.Control.DragPanel
{
    /// <summary> 
    /// DragPanelContainer 模仿win8界面拖动效果
    /// </summary> 

    [ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
    public partial class DragPanelContainer : Panel
    {
        #region Property


        /// <summary>
        /// 控件描述
        /// </summary>
        [Category("自定义属性"), Description("控件描述"), Browsable(true), ReadOnly(false)]
        public string Description
        {
            // Proxies the designer's label, anchored bottom-right, so its caption is edited
            // through this property.
            get { return lbl_Description.Text; }
            set { lbl_Description.Text = value; }
        }

        /// <summary>
        /// Gap in pixels that SetLocationOfIndex leaves before each item and between rows.
        /// </summary>
        private const int MARGIN = 3;
        /// <summary>
        /// Stays null until the first Add, so Items returns null on a new container.
        /// </summary>
        private List<DragPanel> items = null;
        private Color itemBackColor = Color.WhiteSmoke;

        /// <summary>
        /// 选项背景颜色
        /// </summary>
        [Category("自定义属性"), Description("选项背景颜色"), Browsable(true), ReadOnly(false)]
        public Color ItemBackColor
        {
            // Applied to an item only when it is added and when another item is clicked; changing
            // it later does not recolor existing items.
            get { return itemBackColor; }
            set { itemBackColor = value; }
        }
        /// <summary>
        /// Copied into each item's SelectedBackColor at Add time.
        /// </summary>
        private Color itemSelectedBackColor = Color.SkyBlue;

        /// <summary>
        /// 选项选中后背景颜色
        /// </summary>
        [Category("自定义属性"), Description("选项选中后背景颜色"), Browsable(true), ReadOnly(false)]
        public Color ItemSelectedBackColor
        {
            get { return itemSelectedBackColor; }
            set { itemSelectedBackColor = value; }
        }
        /// <summary>
        /// Painted onto the item under the dragged one while a drag hovers over it.
        /// </summary>
        private Color itemOverBackColor = Color.Pink;

        /// <summary>
        /// 当被其他选项覆盖时背景颜色
        /// </summary>
        [Category("自定义属性"), Description("当被其他选项覆盖时背景颜色"), Browsable(true), ReadOnly(false)]
        public Color ItemOverBackColor
        {
            get { return itemOverBackColor; }
            set { itemOverBackColor = value; }
        }
        /// <summary>
        /// Assigned as each item's ContextMenuStrip during Add, so items added before it is set
        /// keep the menu they had.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip itemContextMenuStrip;

        /// <summary>
        /// 选项右键菜单
        /// </summary>
        [Category("自定义属性"), Description("选项右键菜单"), Browsable(true), ReadOnly(false)]
        public System.Windows.Forms.ContextMenuStrip ItemContextMenuStrip
        {
            get { return itemContextMenuStrip; }
            set { itemContextMenuStrip = value; }
        }
        /// <summary>
        /// Holds the grab point in container coordinates after mouse-down; mouse-move clears it to
        /// Point.Empty and mouse-up sets it to (-1, -1).
        /// </summary>
        private Point LastMousePosition = new Point();//最后鼠标位置
        /// <summary>
        /// Location before the current drag started; mouse-up restores it when the drop finds no
        /// target or lands at negative coordinates.
        /// </summary>
        private Point LastControlPosition = new Point();//最后控件位置


        /// <summary>
        /// Item that drags, double-clicks and SetVisible act on; Add sets it to the new item and a
        /// click sets it to the clicked item.
        /// </summary>
        private DragPanel currencyItem;

        /// <summary>
        /// 当前选项
        /// </summary>
        [Category("自定义属性"), Description("当前选项"), Browsable(false), ReadOnly(false)]
        public DragPanel CurrencyItem
        {
            get { return currencyItem; }
            set { currencyItem = value; }
        }
        /// <summary>
        /// Set when the pointer enters an item's label.
        /// </summary>
        private DragPanel currencyMouseItem;//当前鼠标敏感的控件
        /// <summary>
        /// Dragpanel集合
        /// </summary>
        public List<DragPanel> Items
        {
            get { return items; }
        }

        #endregion

        #region 私有变量
        /// <summary>
        /// True between an item's mouse-down and mouse-up; the move handler ignores movement while
        /// it is false, and Paint uses it to choose the outline color.
        /// </summary>
        private bool mouseDown = false;
        /// <summary>
        /// Set when an item with OrderLocation Last is added, so later draggable items are inserted
        /// ahead of the previous slot; cleared when any item with CanelDrag false is removed.
        /// </summary>
        private bool isExistsLastDrag = false;//是否存在拖动
        /// <summary>
        /// Layout write position shared across SetLocationOfIndex calls: x just past the last
        /// placed item, and y of the current row.
        /// </summary>
        private int currX = 0;//X坐标
        private int currY = 0;//Y坐标
        /// <summary>
        /// Point inside the item where the mouse was pressed, adjusted for scrolling; each move
        /// subtracts it so that point stays under the cursor.
        /// </summary>
        private Point offSetPoint = new Point();//偏移量
        /// <summary>
        /// Location computed by the latest mouse-down or mouse-move; mouse-up treats (0,0) as no
        /// movement and negative coordinates as a drop outside the panel.
        /// </summary>
        private Point pCursorOffset = new Point();
        /// <summary>
        /// Outline around the hovered drop target; it stays Empty until the first hover, so Paint
        /// draws nothing before that.
        /// </summary>
        private Rectangle rect = Rectangle.Empty;//绘制矩形
        /// <summary>
        /// True when the last mouse-move found a drop target under the dragged item.
        /// </summary>
        private bool isOverControl = false;//是否覆盖
        #endregion

        #region 自定义事件
        /// <summary>
        /// 点击选项是触发事件
        /// </summary>
        [Category("选项委托")]
        [Description("点击选项是触发事件")]
        public new event System.EventHandler OnShowContextMenuStrip;

        /// <summary>
        /// 拖动结束后触发事件
        /// </summary>
        [Category("选项委托")]
        [Description("拖动结束后触发事件")]
        public new event System.EventHandler AfterChanged;

        /// <summary>
        /// 选项被鼠标单击后触发事件
        /// </summary>
        [Category("选项委托")]
        [Description("选项被鼠标单击后触发事件")]
        public new event System.EventHandler AfterItemClick;
        /// <summary>
        /// 选项被双击后触发事件
        /// </summary>
        [Category("选项委托")]
        [Description("选项被双击后触发事件")]
        public event DelegateItemDoubleClick ItemDoubleClick;

        /// <summary>
        /// 托动选项触发事件
        /// </summary>
        [Category("选项委托")]
        [Description("选项拖动后触发事件")]
        public event DelegateOnDraging OnDraging;
        #endregion

        #region Function

        /// <summary>
        /// 构造函数
        /// </summary>
        public DragPanelContainer()
        {
            // Designer controls are created before Init hooks Paint.
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="container"></param>
        public DragPanelContainer(System.ComponentModel.IContainer container)
        {
            // Registering with the container ties this panel's disposal to the container's
            // disposal.
            container.Add(this);
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// 构造函数初始化操作
        /// </summary>
        private void Init()
        {
            // Double buffering keeps the step-by-step Refresh calls during drags and animated
            // re-layout from flickering.
            SetStyle(ControlStyles.DoubleBuffer, true);//开启双缓冲绘制
            this.Paint += new PaintEventHandler(DragPanelContainer_Paint);//添加方法
        }
        /// <summary>
        /// 绘制事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DragPanelContainer_Paint(object sender, PaintEventArgs e)
        {
            // Draws the drop-target outline: gray while dragging over a target, otherwise in the
            // panel's BackColor so the previous gray outline is painted over.
            if (rect != Rectangle.Empty)
            {
                if (mouseDown && isOverControl)
                {
                    e.Graphics.DrawRectangle(Pens.SlateGray, rect);
                }
                else
                {
                    e.Graphics.DrawRectangle(new Pen(this.BackColor), rect);
                }
            }
        }

        /// <summary>
        /// 设置选项位置
        /// </summary>
        /// <param name="index">索引</param>
        private void SetLocationOfIndex(int index, bool flage)
        {
            // Places one item at the next flow position and advances currX. Callers must seed
            // currX/currY with the end of the previous item, because index 0 is the only case that
            // resets them. Example with Width 253 and 60-pixel items: index 0 lands at x 3 (currX
            // 63), index 1 at 66, index 2 at 129, index 3 at 192 (currX 252), and index 4 wraps
            // because 252+3+60 exceeds 253.
            if (index < 0 || items.Count < index || items == null || items.Count <= 0)
            {
                return;
            }

            if (index == 0)
            {
                currX = MARGIN;
                currY = MARGIN;
            }
            else if (currX + MARGIN + items[index].Width > this.Width)
            {
                currX = MARGIN;
                // The new row's y is the previous item's y plus this item's height and the margin.
                currY = Items[index - 1].Location.Y + items[index].Height + MARGIN;
            }
            else
            {
                currX += MARGIN;
            }

            // AutoScrollPosition is zero or negative when scrolled; x is always shifted by it, y
            // only when flage is true (Add passes true, re-layout passes false).
            items[index].Location = new Point(currX + this.AutoScrollPosition.X, flage ? currY + this.AutoScrollPosition.Y : currY);
            currX += items[index].Width;
        }

        //选项双击事件
        void dragpanel_OnDoubleClik(object sender, EventArgs e)
        {
            // The event receives CurrencyItem, not the sender, so it reports the last clicked or
            // added item.
            if (ItemDoubleClick != null)
            {
                ItemDoubleClick(CurrencyItem);
            }
        }
        //鼠标右键选项菜单
        void dragpanel_OnRightMouseUp(object sender, EventArgs e)
        {
            if (OnShowContextMenuStrip != null)
            {
                // Forwards the item's own sender and arguments unchanged.
                OnShowContextMenuStrip(sender, e);
            }
        }

        //选项拖动敏感事件
        void dragpanel_OnDragOver(object sender, EventArgs e)
        {
        }
        //选项拖动敏感事件
        void dragpanel_OnDragEnter(object sender, EventArgs e)
        {
        }
        //选项离开事件
        void dragpanel_OnMouseLeave(object sender, EventArgs e)
        {
        }
        //选项进入事件
        void dragpanel_OnMouseEnter(object sender, EventArgs e)
        {
            // Expects the sender to be a Label whose Parent is the DragPanel; any other sender
            // throws InvalidCastException.
            currencyMouseItem = (DragPanel)((Label)sender).Parent;
        }

        //选项鼠标弹起事件
        void dragpanel_OnMouseUp(object sender, EventArgs e)
        {
            // Cleared before any early return so later mouse-move events stop dragging.
            mouseDown = false;
            if (currencyItem == null)
            {
                return;
            }
            if (items == null || items.Count <= 0)
            {
                return;
            }
            CurrencyItem.Cursor = Cursors.Default;
            // No movement recorded since the press: the item stays where it is and no reorder
            // happens.
            if (pCursorOffset.X == 0 && pCursorOffset.Y == 0) return;
            Console.WriteLine("XY:" + pCursorOffset.X + " " + pCursorOffset.Y);
            Console.WriteLine("WH:" + this.Width + " " + this.Height);
            Console.WriteLine("Location:" + CurrencyItem.Location);
            // A drop with the item's top-left corner outside the panel raises OnDraging; the item
            // then still goes through the snap-back or reorder below.
            if (CurrencyItem.Location.X < 0 || CurrencyItem.Location.X > this.Width || CurrencyItem.Location.Y < 0 || CurrencyItem.Location.Y > this.Height)
            {
                if (OnDraging != null)
                {
                    OnDraging(CurrencyItem);
                }

            }
            //强制设置容器外距离为界定值。
            if (pCursorOffset.X < 0 || pCursorOffset.Y < 0)
            {
                // Negative coordinates count as dragged out of the panel, so the item returns to
                // where the drag started.
                CurrencyItem.Location = LastControlPosition;
            }
            else
            {
                bool isDragSucceed = false;
                //判断是否覆盖控件
                foreach (System.Windows.Forms.Control c in items)
                {
                    // Items marked First or Last are never drop targets.
                    if (((DragPanel)c).OrderLocation == DragPanel.OrderLocationEnum.Last || ((DragPanel)c).OrderLocation == DragPanel.OrderLocationEnum.First)
                    {
                        isDragSucceed = false;
                        continue;
                    }
                    // Hit-testing uses the dragged item's top-left corner, not the cursor, so the
                    // drop lands on whichever item contains that corner.
                    Rectangle rect = new Rectangle(c.Location, new Size(c.Width, c.Height));

                    // On a hit, the dragged item takes the target's index, the items between shift
                    // by one and are re-flowed, and the target's hover color is reset to white.
                    if (rect.Contains(CurrencyItem.Location) && ((DragPanel)c).Index != CurrencyItem.Index)
                    {
                        //正式设置索引和位置
                        ReSetDragPanelLocation((c as DragPanel).Index);
                        (c as DragPanel).SetBackColor(Color.White);
                        isDragSucceed = true;
                        if (AfterChanged != null)
                        {
                            AfterChanged(this, new EventArgs());
                        }
                        break;
                    }

                }
                // No target found: snap back to the start position.
                if (!isDragSucceed)//自动回复到原位置
                {
                    CurrencyItem.Location = LastControlPosition;
                }
            }
            //恢复最后鼠标位置。
            LastMousePosition = new Point(-1, -1);

            // Repaints with mouseDown false so the gray outline is drawn over in BackColor.
            Refresh();
        }

        /// <summary>
        /// 重新设置索引
        /// </summary>
        /// <param name="index"></param>
        private void ReSetDragPanelLocation(int index)
        {
            // Moves CurrencyItem to position index, shifts the items in between by one, re-sorts
            // the list and re-flows from the first changed position with a visible animation.
            // CurrencyItem must be in items with its Index equal to its list position.
            if (index < 0 || items.Count <= index || items == null || items.Count <= 0)
            {
                return;
            }

            int startIndex = 0;
            int endIndex = 0;

            // Moving toward the front, for example from 5 to 2: items 2, 3 and 4 become 3, 4 and
            // 5, and layout restarts from the end of item 1.
            if (CurrencyItem.Index > index)//当选中索引大于目标索引
            {
                endIndex = CurrencyItem.Index;

                for (int i = index; i < endIndex; i++)
                {
                    items[i].Index += 1;
                }
                if (index > 0)
                {
                    startIndex = index - 1;
                }
                // When index is 0 the seed comes from item 0, but SetLocationOfIndex(0) resets to
                // the margin anyway.
                currX = items[startIndex].Location.X + items[startIndex].Width;
                currY = items[startIndex].Location.Y;

                CurrencyItem.Index = index;//设置目标索引

                // Sorts with DragPanel's default comparison; the loop below addresses items by
                // list position, so it depends on that order following Index.
                items.Sort();//排序

                for (int i = index; i < items.Count; i++)
                {
                    SetLocationOfIndex(i, false);
                    this.Refresh();
                    // Each step repaints and blocks the UI thread for 35 ms, so re-flowing 20
                    // items takes about 0.7 s.
                    Thread.Sleep(35);
                }
            }
            else//当选中索引小于目标索引
            {
                // Moving toward the back, for example from 1 to 4: items 2, 3 and 4 become 1, 2
                // and 3, and layout restarts at the old position 1. Add also reaches this branch
                // with index equal to CurrencyItem.Index, where no index changes and only the
                // re-flow runs.
                endIndex = CurrencyItem.Index;

                for (int i = index; i > endIndex; i--)
                {
                    items[i].Index -= 1;
                }
                // With endIndex 0 no seed is needed, because SetLocationOfIndex resets currX/currY
                // at index 0.
                if (endIndex > 0)
                {
                    startIndex = endIndex - 1;
                    currX = items[startIndex].Location.X + items[startIndex].Width;
                    currY = items[startIndex].Location.Y;
                }

                CurrencyItem.Index = index;//设置目标索引 

                items.Sort();//排序

                for (int i = endIndex; i < items.Count; i++)
                {
                    SetLocationOfIndex(i, false);
                    this.Refresh();
                    Thread.Sleep(35);
                }
            }

        }
        //选项鼠标移动事件
        void dragpanel_OnMouseMove(object sender, EventArgs e)
        {
            // Only items with CanelDrag true have this handler attached (see Add).
            if (mouseDown)
            {
                if (currencyItem == null)
                {
                    return;
                }
                if (items == null || items.Count <= 0)
                {
                    return;
                }

                CurrencyItem.Cursor = Cursors.SizeAll;//设置光标样式
                // The cast needs the item to forward real MouseEventArgs; the coordinates are then
                // shifted by the scroll offset, as on mouse-down.
                MouseEventArgs me = (MouseEventArgs)e;
                Point ptCurrent = new Point(me.X, me.Y);
                ptCurrent.Offset(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);
                //计算控件移动量
                pCursorOffset = new Point();
                // Once LastMousePosition is Empty (after the first move), the new location is the
                // old one plus the pointer's travel from the grab point: grabbed at (10,5) with
                // the pointer now at (14,7), the item shifts by (4,2).
                pCursorOffset.X = CurrencyItem.Location.X + (ptCurrent.X - LastMousePosition.X) - offSetPoint.X;
                pCursorOffset.Y = CurrencyItem.Location.Y + (ptCurrent.Y - LastMousePosition.Y) - offSetPoint.Y;

                CurrencyItem.Location = pCursorOffset;
                // Brought to front so the dragged item draws over the items it passes.
                CurrencyItem.BringToFront();
                // Cleared so later moves use only the grab offset.
                LastMousePosition = Point.Empty;
                isOverControl = false;
                foreach (System.Windows.Forms.Control c in items)
                {
                    if (((DragPanel)c).OrderLocation == DragPanel.OrderLocationEnum.Last || ((DragPanel)c).OrderLocation == DragPanel.OrderLocationEnum.First)
                    {
                        isOverControl = false;
                        continue;
                    }
                    // As on mouse-up, the hover test uses the dragged item's top-left corner.
                    Rectangle rect = new Rectangle(c.Location, new Size(c.Width, c.Height));
                    if (rect.Contains(CurrencyItem.Location) && ((DragPanel)c).Index != CurrencyItem.Index)
                    {
                        // The outline starts one pixel up and left of the target and is one pixel
                        // larger, so its right and bottom edges fall just outside the item; Paint
                        // draws it after the Refresh below.
                        this.rect.Location = new Point(c.Location.X - 1, c.Location.Y - 1);
                        this.rect.Width = c.Width + 1;
                        this.rect.Height = c.Height + 1;
                        (c as DragPanel).SetBackColor(ItemOverBackColor);//选项覆盖
                        isOverControl = true;

                        // AfterChanged is raised on every move that hovers a target, not only when
                        // the order changes.
                        if (AfterChanged != null)
                        {
                            AfterChanged(this, new EventArgs());
                        }
                        break;
                    }
                    else if (((DragPanel)c).Index != CurrencyItem.Index)
                    {
                        (c as DragPanel).SetBackColor(Color.White);//恢复颜色
                    }
                }
                // Repaints so the outline follows the current hover state.
                Refresh();
            }
        }

        //选项鼠标按下事件
        void dragpanel_OnMouseDown(object sender, EventArgs e)
        {
            // Set before the null check, so a press with no current item still marks the mouse as
            // down.
            mouseDown = true;
            // The sender is not read; CurrencyItem becomes the clicked item only through
            // AfterClick.
            if (currencyItem == null)
            {
                return;
            }
            // Saved so mouse-up can snap the item back.
            LastControlPosition = CurrencyItem.Location;//记载坐标
            MouseEventArgs med = (MouseEventArgs)e;
            //算出最后位置
            Point ptCurrent = new Point(med.X, med.Y);//获取相对控件的移动量
            ptCurrent.Offset(-this.AutoScrollPosition.X, -this.AutoScrollPosition.Y);
            // Grab point in item coordinates; mouse-move subtracts it so the item keeps its offset
            // from the cursor.
            offSetPoint = ptCurrent;
            pCursorOffset = new Point();
            pCursorOffset.X = CurrencyItem.Location.X + (ptCurrent.X - LastMousePosition.X) - offSetPoint.X;
            pCursorOffset.Y = CurrencyItem.Location.Y + (ptCurrent.Y - LastMousePosition.Y) - offSetPoint.Y;
            // Stores the grab point in container coordinates for the first mouse-move.
            LastMousePosition = new Point(CurrencyItem.Location.X + offSetPoint.X, CurrencyItem.Location.Y + offSetPoint.Y);
        }

        /// <summary>
        /// 返回定位控件的Formswindows的客户区坐标
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        private Point getPointToForm(Point p)
        {
            // Maps a point in CurrencyItem's coordinates to this panel's client coordinates by way
            // of screen coordinates.
            return PointToClient(CurrencyItem.PointToScreen(p));
        }

        /// <summary>
        /// 控件显示位置强制控制
        /// </summary>
        private void ControlLocality()
        {
            //当从X轴像中间移动，超出Form范围，强制设定为Form边缘
            if (CurrencyItem.Location.X < 0)
            {
                // Any edge that overruns hides the item and pins that edge to the parent's bounds;
                // for example, x of -12 becomes Left 0.
                CurrencyItem.Visible = false;
                //强制改变他的位置，到最近的Form一边。
                CurrencyItem.Left = 0;
            }
            if (CurrencyItem.Location.Y < 0)
            {
                CurrencyItem.Visible = false;//不显示拖动控件 
                CurrencyItem.Top = 0;//强制改变他的位置，到最近的Form一边。
            }
            // The right and bottom checks use the parent's size, so an item wider than its parent
            // ends with a negative Left.
            if (CurrencyItem.Location.X + CurrencyItem.Width > CurrencyItem.Parent.Width)
            {
                CurrencyItem.Visible = false;
                CurrencyItem.Left = CurrencyItem.Parent.Width - CurrencyItem.Width;
            }
            if (CurrencyItem.Location.Y + CurrencyItem.Height > CurrencyItem.Parent.Height)
            {
                CurrencyItem.Visible = false;
                CurrencyItem.Top = CurrencyItem.Parent.Height - CurrencyItem.Height;
            }
        }

        /// <summary>
        /// 重新规划索引和位置
        /// </summary>
        private void RetSetIndexAndLocation(int index)
        {
            // Renumbers items from index on to their list positions and re-flows them without
            // animation. Remove passes the removed item's old Index: removing Index 2 of 5 leaves
            // the old items 3 and 4 at list positions 2 and 3 with Index 2 and 3.
            if (index < 0 || items.Count < index || items == null)
            {
                return;
            }

            for (int i = index; i < items.Count; i++)
            {
                items[i].Index = i;
            }
            // Layout resumes right after the item before index, or at the margin when index is 0.
            if (index > 0)
            {
                currX = items[index - 1].Location.X + items[index - 1].Width;
                currY = items[index - 1].Location.Y;
            }
            else
            {
                currX = MARGIN;
                currY = MARGIN;
            }
            for (int i = index; i < items.Count; i++)
            {
                SetLocationOfIndex(i, false);
            }
        }

        //选项鼠标单击事件
        void dragpanel_AfterClick(object sender, EventArgs e)
        {
            // Every other item returns to ItemBackColor and the clicked one becomes CurrencyItem;
            // the sender must be the DragPanel itself for Equals to match.
            foreach (DragPanel item in items)
            {
                if (!item.Equals(sender))
                {
                    item.SetBackColor(ItemBackColor);//颜色变白
                }
                else
                {
                    currencyItem = item;
                }
            }
            if (AfterItemClick != null)
            {
                // Raised after CurrencyItem is updated, so handlers can read it.
                AfterItemClick(sender, e);//触发事件    
            }
        }
        /// <summary>
        ///  往此panel里面添加一个选项
        /// </summary>
        /// <param name="dragpanel">选项</param>
        public void Add(DragPanel dragpanel)
        {
            // The list is created on first use, so Items stays null until the first Add.
            if (items == null)
            {
                items = new List<DragPanel>();
            }
            if (dragpanel.OrderLocation == DragPanel.OrderLocationEnum.Last)
            {
                isExistsLastDrag = true;
            }
            // The new item's Index is its list position at the end, before any reordering.
            dragpanel.Index = items.Count;
            Controls.Add(dragpanel);//添加选项
            dragpanel.BringToFront();//提到最上层
            dragpanel.BackColor = ItemBackColor;//设置颜色
            dragpanel.SetBackColor(ItemBackColor);
            dragpanel.SelectedBackColor = ItemSelectedBackColor;
            // Width grows with caption length: 4 characters at font size 9 give 4 × 9 × 1.4 + 15 =
            // 65.4, rounded to 65, and anything under 60 is raised to 60.
            int width = Convert.ToInt32(dragpanel.ItemName.Length * dragpanel.Font.Size * 1.4 + 15);
            dragpanel.Width = width < 60 ? 60 : width;//设置宽度
            dragpanel.ContextMenuStrip = ItemContextMenuStrip;//设置右键菜单
            items.Add(dragpanel);

            dragpanel.AfterClick += new EventHandler(dragpanel_AfterClick);
            dragpanel.OnMouseDown += new EventHandler(dragpanel_OnMouseDown);
            // Only items with CanelDrag true get the move handler, so the others can be pressed
            // and clicked but never moved.
            if (dragpanel.CanelDrag)
            {
                dragpanel.OnMouseMove += new EventHandler(dragpanel_OnMouseMove);
            }
            dragpanel.OnMouseUp += new EventHandler(dragpanel_OnMouseUp);
            dragpanel.OnRightMouseUp += new EventHandler(dragpanel_OnRightMouseUp);
            dragpanel.OnDragEnter += new EventHandler(dragpanel_OnDragEnter);
            dragpanel.OnDragOver += new EventHandler(dragpanel_OnDragOver);
            dragpanel.OnMouseEnter += new EventHandler(dragpanel_OnMouseEnter);
            dragpanel.OnMouseLeave += new EventHandler(dragpanel_OnMouseLeave);
            dragpanel.OnDoubleClik += new EventHandler(dragpanel_OnDoubleClik);

            // Places the new item after the previous one, using the currX/currY left by the last
            // layout call.
            SetLocationOfIndex(items.Count - 1, true);
            // The new item must become current because ReSetDragPanelLocation moves CurrencyItem.
            CurrencyItem = dragpanel;
            // With a Last item present, a new draggable item is moved one slot toward the front,
            // ahead of the item added before it; otherwise the call keeps its index and only
            // re-flows from its position.
            if (isExistsLastDrag && items.Count > 1 && dragpanel.CanelDrag)
            {
                ReSetDragPanelLocation(dragpanel.Index - 1);
            }
            else
            {
                ReSetDragPanelLocation(dragpanel.Index);
            }

            // AfterChanged fires once per added item.
            if (AfterChanged != null)
            {
                AfterChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// Builds a default DragPanel with the given id and caption and adds it as above.
        /// </summary>
        public void Add(string value, string name)
        {
            DragPanel dragPanel = new DragPanel();
            dragPanel.ItemId = value;
            dragPanel.ItemName = name;
            this.Add(dragPanel);
        }
        /// <summary>
        /// 移除选项
        /// </summary>
        /// <param name="dragpanel"></param>
        public void Remove(DragPanel dragpanel)
        {
            // Items not hosted in Controls are ignored; an item in Controls but not in items is
            // only detached from Controls.
            if (Controls.Contains(dragpanel))
            {
                Controls.Remove(dragpanel);
                if (items.Contains(dragpanel))
                {
                    dragpanel.OnMouseDown -= new EventHandler(dragpanel_OnMouseDown);
                    dragpanel.OnMouseMove -= new EventHandler(dragpanel_OnMouseMove);
                    dragpanel.OnMouseUp -= new EventHandler(dragpanel_OnMouseUp);
                    dragpanel.OnRightMouseUp -= new EventHandler(dragpanel_OnRightMouseUp);
                    dragpanel.OnDragEnter -= new EventHandler(dragpanel_OnDragEnter);
                    dragpanel.OnDragOver -= new EventHandler(dragpanel_OnDragOver);
                    dragpanel.OnMouseEnter -= new EventHandler(dragpanel_OnMouseEnter);
                    dragpanel.OnMouseLeave -= new EventHandler(dragpanel_OnMouseLeave);

                    // Removed from the list before renumbering so RetSetIndexAndLocation works on
                    // the shortened list.
                    items.Remove(dragpanel);
                    // Removing any item with CanelDrag false clears the Last flag.
                    if (dragpanel.CanelDrag == false)
                    {
                        isExistsLastDrag = false;
                    }
                    // The removed item's Index still holds its old position, which is where the
                    // re-flow starts.
                    RetSetIndexAndLocation(dragpanel.Index);
                    if (AfterChanged != null)
                    {
                        AfterChanged(this, new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// 清空所有选项
        /// </summary>
        public void Clear()
        {
            if (Items != null && Items.Count > 0)
            {
                // Walks backward so removing from items does not shift indexes still to be
                // visited.
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    DragPanel dragpanel = items[i];
                    Controls.Remove(dragpanel);
                    dragpanel.OnMouseDown -= new EventHandler(dragpanel_OnMouseDown);
                    dragpanel.OnMouseMove -= new EventHandler(dragpanel_OnMouseMove);
                    dragpanel.OnMouseUp -= new EventHandler(dragpanel_OnMouseUp);
                    dragpanel.OnRightMouseUp -= new EventHandler(dragpanel_OnRightMouseUp);
                    dragpanel.OnDragEnter -= new EventHandler(dragpanel_OnDragEnter);
                    dragpanel.OnDragOver -= new EventHandler(dragpanel_OnDragOver);
                    dragpanel.OnMouseEnter -= new EventHandler(dragpanel_OnMouseEnter);
                    dragpanel.OnMouseLeave -= new EventHandler(dragpanel_OnMouseLeave);

                    items.Remove(dragpanel);
                    if (dragpanel.CanelDrag == false)
                    {
                        isExistsLastDrag = false;
                    }
                    // AfterChanged fires once per removed item, so clearing 5 items raises it 5
                    // times.
                    if (AfterChanged != null)
                    {
                        AfterChanged(this, new EventArgs());
                    }
                }
            }
        }
        /// <summary>
        /// 设置选项隐藏或者显示
        /// </summary>
        /// <param name="visible"></param>
        public void SetVisible(bool visible)
        {
            // Acts on CurrencyItem, so Add or a click must have set it first.
            CurrencyItem.PVisible = visible;
            if (AfterChanged != null)
            {
                AfterChanged(this, new EventArgs());//触发函数。。
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components container before the base panel.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region 自定义委托 当选项被双击时候触发事件
        /// <summary>
        /// 选项双击委托
        /// </summary>
        /// <param name="dragPanel"></param>
        public delegate void DelegateItemDoubleClick(DragPanel dragPanel);


        /// <summary>
        /// 选项移动委托
        /// </summary>
        /// <param name="dragPanel"></param>
        public delegate void DelegateOnDraging(DragPanel dragPanel);
        #endregion

        #endregion
    }
}
