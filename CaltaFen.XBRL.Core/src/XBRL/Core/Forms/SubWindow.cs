/*
 * A native-window hook that shows a tooltip with the text of the item under the mouse. For one
 * message number, it maps the cursor into the window's coordinates and sends message 425 to find
 * the item at that point. If the item is new, it reads the item's text length (message 394) and
 * text (message 393) and shows the text on Owner for one second. Every message is then passed on
 * to the base handler.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace CaltaFen.XBRL.Core.Forms
{
    class SubWindow : NativeWindow
    {
        /// <summary>
        /// m_Index is the last item shown. It starts at -1 so that the first hit always shows a
        /// tooltip.
        /// </summary>
        private int m_Index;
        private ToolTip toolTip;
        private Control m_Owner;

        /// <summary>
        /// POINT is a class, so [In, Out] copies the converted coordinates back into the same
        /// object.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "MapWindowPoints", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern int MapWindowPoints(
            IntPtr hWndFrom,         // handle to source window
            IntPtr hWndTo,              // handle to destination window
            [In, Out] POINT pt,         // point coordinates 
            int cPoints                 // number of points in array
            );

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(
            IntPtr hWnd,
            int msg,
            int wParam,
            int lParam
            );

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(
            IntPtr hWnd,	// Handle to destination control
            int Msg,	// Message ID
            int wParam,	// First message parameter
            StringBuilder lParam	// Second message parameter
            );
        public SubWindow()
            : base()
        {
            m_Index = -1;
            toolTip = new ToolTip();
        }

        public Control Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; }
        }

        protected override void WndProc(ref Message m)
        {
            // Only message 512 is handled here. All messages, including this one, still reach
            // base.WndProc.
            if (m.Msg == 512)
            {
                Point client = Cursor.Position;
                POINT pt = new POINT(client.X, client.Y);
                // An IntPtr.Zero source handle means the cursor position is converted from screen
                // coordinates.
                MapWindowPoints(IntPtr.Zero, this.Handle, pt, 1);
                // 425 Get item on point
                int flags = SendMessage(m.HWnd, 425, 0, (pt.y << 16) | pt.x & 0xffff);
                // The low 16 bits are used as the item index only when the high 16 bits of the
                // reply are zero.
                if (((flags >> 16) & 0xffff) == 0)
                {
                    flags = flags & 0xffff;
                    // Moving the mouse within the same item does not show the tooltip again.
                    if (m_Index != flags)
                    {
                        int length = SendMessage(this.Handle, 394, flags, 0);
                        // The capacity is one more than the reported length, leaving room for the
                        // terminating character.
                        StringBuilder text = new StringBuilder(length + 1);
                        SendMessage(this.Handle, 393, flags, text);
                        Point location = m_Owner.PointToClient(client);
                        toolTip.RemoveAll();
                        // The tooltip appears 10 pixels right of and below the cursor, relative to
                        // Owner, which must be set before messages arrive, and it closes after
                        // 1000 ms.
                        toolTip.Show(text.ToString(), m_Owner, location.X + 10, location.Y + 10, 1000);
                        m_Index = flags;
                    }
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Sequential layout keeps x and y in order as two ints, matching the native point
        /// structure.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class POINT
        {
            public int x;
            public int y;

            public POINT(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }
    }
}
