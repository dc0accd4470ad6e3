using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
  
    /// <summary>
    /// Holds the status bar and its messages in static members, so every instance shares one bar
    /// and one message table, and the most recently constructed instance decides which StatusStrip
    /// is drawn.
    /// </summary>
    public class StatusBarManager
    {
        /// <summary>
        /// Set only by the constructor; ClearAllStatusBarData and UpdateStatusBar use it directly,
        /// so an instance must be created before either one runs.
        /// </summary>
        private static StatusStrip _statusBar;
        /// <summary>
        /// Keeps one message per key; sending the same key again replaces its text in place rather
        /// than adding a second entry.
        /// </summary>
        private static readonly Dictionary<string, string> DicMessage = new Dictionary<string, string>();

        /// <summary>
        /// 添加事件类型
        /// </summary>
        public static StatusBarEventHandler OnStatusBarMessageSend { get; set; }

        public StatusBarManager(StatusStrip statusBar)
        {
            _statusBar = statusBar;
            // Until an instance exists this handler is null, and SendMessage silently does
            // nothing.
            OnStatusBarMessageSend = Displaymessage;
        }

        /// <summary>
        /// 清状态栏的の所有信息
        /// </summary>
        public static void ClearAllStatusBarData()
        {
            DicMessage.Clear();
            _statusBar.Items.Clear();
        }
        /// <summary>
        /// 输出消息
        /// </summary>
        public static void SendMessage(string key, string value)
        {
            if (OnStatusBarMessageSend != null) OnStatusBarMessageSend(key, value);
        }

        public static void SendMessage(string key, string value, int priority)
        {
            if (OnStatusBarMessageSend != null) OnStatusBarMessageSend(key, value);
        }

        /// <summary>
        /// 输出消息实际调用
        /// </summary>
        private static void Displaymessage(string key, string message)
        {
            if (DicMessage.ContainsKey(key))
            {
                DicMessage[key] = message;
            }
            else
            {
                DicMessage.Add(key, message);
            }
            // Every message rebuilds the whole bar from the table, not just the changed entry.
            UpdateStatusBar();
        }

        private static void UpdateStatusBar()
        {
            _statusBar.Items.Clear();
            // Each entry needs three items (key label, message label, divider), so two entries
            // give an array of six.
            ToolStripItem[] stsItems = new ToolStripItem[DicMessage.Count * 3];
            int index = 0;
            foreach (KeyValuePair<string, string> keyValuePair in DicMessage)
            {
                var keyLabel = new ToolStripLabel();
                keyLabel.BackColor = SystemColors.ButtonFace;

                var messageLabel = new ToolStripLabel();
                messageLabel.BackColor = SystemColors.ButtonFace;

                var dividerLabel = new ToolStripLabel();
                dividerLabel.BackColor = SystemColors.ButtonFace;


                keyLabel.Text = keyValuePair.Key;
                // Adds a colon only when the key has none anywhere, so "Speed" shows as "Speed:"
                // and "A:b" stays as it is.
                if (keyValuePair.Key.LastIndexOf(":") < 0)
                {
                    keyLabel.Text += ":";
                }
                messageLabel.Text = keyValuePair.Value;
                dividerLabel.Text = "|";
                stsItems[index++] = keyLabel;
                stsItems[index++] = messageLabel;
                stsItems[index++] = dividerLabel;
            }
            _statusBar.Items.AddRange(stsItems);
        }
    }
}
