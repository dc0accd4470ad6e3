/*
 * Static wrappers around MessageBox fix the icon and button set for each kind of message:
 * information, warning, error, yes/no and yes/no/cancel. Shorter overloads forward to a fuller one
 * with a null owner or an empty caption. Each fuller overload replaces a null or empty caption
 * with a default title for its kind. One error overload hands off to MessageDialogEx so an inner
 * message can be shown with the main one. A public static field supplies the default button for
 * the yes/no overloads that take no explicit default.
 */
using System.Windows.Forms;

namespace CaltaFen.CommonControl
{
    /// <summary>
    /// 通用消息对话框
    /// </summary>
    public class CommonMsgDlg
    {
        #region 常量定义

        /// <summary>
        /// Default titles, used when a caller passes a null or empty caption; the yes/no and
        /// yes/no/cancel boxes reuse the information title.
        /// </summary>
        private const string m_CapMsg = "提示";
        private const string m_CapWarn = "警告";
        private const string m_CapError = "错误";

        private const MessageBoxButtons m_BtnOK = MessageBoxButtons.OK;
        private const MessageBoxButtons m_BtnOKCancel = MessageBoxButtons.OKCancel;
        private const MessageBoxButtons m_BtnYesNo = MessageBoxButtons.YesNo;
        private const MessageBoxButtons m_BtnYesNoCancel = MessageBoxButtons.YesNoCancel;

        /// <summary>
        /// Asterisk and Hand are the same enum values as Information and Error.
        /// </summary>
        private const MessageBoxIcon m_IconInfo = MessageBoxIcon.Asterisk; //消息框
        private const MessageBoxIcon m_IconWarn = MessageBoxIcon.Exclamation; //警告框
        private const MessageBoxIcon m_IconError = MessageBoxIcon.Hand; //错误框
        private const MessageBoxIcon m_IconQuestion = MessageBoxIcon.Question; //询问框

        /// <summary>
        /// Shared and mutable: changing it affects every later yes/no call that takes no default
        /// button, anywhere in the process; Button1 is Yes in a YesNo box.
        /// </summary>
        public static MessageBoxDefaultButton m_MessageBoxDefaultButton = MessageBoxDefaultButton.Button1;//默认为〉YES

        #endregion

        #region 提示对话框
        /// <summary>
        /// 提示框
        /// </summary>
        /// <param name="caption">标题</param>
        /// <param name="msg">提示信息</param>
        public static void MsgDlg(string caption, string msg)
        {
            // A null owner leaves the choice of parent window to MessageBox.
            MsgDlg(null, caption, msg);
        }

        /// <summary>
        /// 提示框
        ///  <param name="owner">父窗体</param>
        /// <param name="caption">标题</param>
        /// <param name="msg">提示信息</param>
        /// </summary>
        public static void MsgDlg(IWin32Window owner, string caption, string msg)
        {
            // Null and empty both fall back to the default title; a caption of a single space is
            // kept.
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapMsg;
            }
            MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 提示框
        ///  <param name="msg">信息</param>
        /// </summary>
        public static void MsgDlg(string msg)
        {
            // The empty caption is what selects the default information title.
            MsgDlg(null, "", msg);
        }

        /// <summary>
        /// 提示框
        /// <param name="owner">父窗体</param>
        /// <param name="msg">提示信息</param>
        /// </summary>
        public static void MsgDlg(IWin32Window owner, string msg)
        {
            MsgDlg(owner, "", msg);
        }
        #endregion

        #region 警示对话框
        /// <summary>
        /// 警告框
        /// <param name="caption">标题</param>
        ///  <param name="msg">提示信息</param>
        /// </summary>
        public static void WarnDlg(string caption, string msg)
        {
            // Forwards with a null owner; caption rules are applied in the full overload.
            WarnDlg(null, caption, msg);

        }

        /// <summary>
        /// 警告框
        ///  <param name="owner">父窗体</param>
        /// <param name="caption">标题</param>
        ///  <param name="msg">提示信息</param>
        /// </summary>
        public static void WarnDlg(IWin32Window owner, string caption, string msg)
        {
            // Null or empty caption becomes the default warning title.
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapWarn;
            }

            MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 警告框
        ///  <param name="msg">提示信息</param>
        /// </summary>
        public static void WarnDlg(string msg)
        {
            // The empty caption selects the default warning title.
            WarnDlg(null, "", msg);
        }

        /// <summary>
        /// 警告框
        ///  <param name="owner">父窗体</param>
        /// <param name="msg">提示信息</param>
        /// </summary>
        public static void WarnDlg(IWin32Window owner, string msg)
        {
            WarnDlg(owner, "", msg);
        }
        #endregion

        #region 错误提示框
        /// <summary>
        /// 错误提示
        /// <param name="caption">标题</param>
        /// <param name="msg">提示信息</param>
        /// </summary>
        public static void ErrorDlg(string caption, string msg)
        {
            // Forwards with a null owner to the overload that applies the caption default.
            ErrorDlg(null, caption, msg);
        }
        /// <summary>
        /// 错误提示
        /// <param name="owner">父窗体</param>
        /// <param name="caption">标题</param>
        /// <param name="msg">提示信息</param>
        /// </summary>
        public static void ErrorDlg(IWin32Window owner, string caption, string msg)
        {
            // Null or empty caption becomes the default error title.
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapError;
            }
            MessageBox.Show(owner, msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 错误提示
        /// <param name="owner">父窗体</param>
        /// <param name="caption">标题</param>
        /// <param name="msg">提示信息</param>
        /// <param name="innerMessage">内部异常 提示信息</param>
        /// </summary>
        public static void ErrorDlg(IWin32Window owner, string caption, string msg, string innerMessage)
        {
            // Same caption rule as the other error overloads, but display goes through
            // MessageDialogEx so innerMessage can be shown next to msg.
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapError;
            }

            CommonControl.MessageDialogEx.Show(owner, caption, msg, innerMessage);
        }

        /// <summary>
        /// 错误提示
        /// <param name="msg">信息</param>
        /// </summary>
        private static void ErrorDlg(string msg)
        {
            // Private, so outside callers must pass a caption, which may be empty, or the owner
            // form.
            ErrorDlg(null, "", msg);
        }

        /// <summary>
        /// 错误提示
        /// <param name="owner">父窗体</param>
        /// <param name="msg">信息</param>
        /// </summary>
        private static void ErrorDlg(IWin32Window owner, string msg)
        {
            ErrorDlg(owner, "", msg);
        }
        #endregion

        #region YesNo按钮
        /// <summary>
        /// 带Yes/No按钮的提示对话框
        /// </summary>
        /// <param name="caption">提示标题</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoDlg(string caption, string msg)
        {
            // With no default button given, this ends up using the shared
            // m_MessageBoxDefaultButton.
            return YesNoDlg(null, caption, msg);
        }

        /// <summary>
        /// 带Yes/No按钮的提示对话框
        /// </summary>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoDlg(string msg)
        {
            return YesNoDlg(null, "", msg);
        }


        /// <summary>
        /// Passing Button2 makes No the default, so pressing Enter answers No.
        /// </summary>
        public static DialogResult YesNoDlg(string msg, MessageBoxDefaultButton defaultButton)
        {
            return YesNoDlg(null, "", msg, defaultButton);
        }

        public static DialogResult YesNoDlg(string caption, string msg, MessageBoxDefaultButton defaultButton)
        {
            return YesNoDlg(null, caption, msg, defaultButton);
        }

        /// <summary>
        /// 带Yes/No按钮的提示对话框
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="caption">提示标题</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoDlg(IWin32Window owner, string caption, string msg,
            MessageBoxDefaultButton defaultButton)
        {
            // Null or empty caption becomes the information title.
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapMsg;
            }

            // Returns DialogResult.Yes or DialogResult.No.
            return MessageBox.Show(msg, caption,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
        }

        /// <summary>
        /// 带Yes/No按钮的提示对话框
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="caption">提示标题</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoDlg(IWin32Window owner, string caption, string msg)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapMsg;
            }

            // The default button comes from the shared static field, Button1 (Yes) unless some
            // caller changed it.
            return MessageBox.Show(msg, caption,
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question, m_MessageBoxDefaultButton);
        }
        #endregion

        #region YesNoCancel按钮
        /// <summary>
        /// 带Yes/No/Cancel按钮的确认对话框
        /// </summary>
        /// <param name="caption">提示标题</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoCancelDlg(string caption, string msg)
        {
            // Forwards with a null owner; caption rules are applied in the full overload.
            return YesNoCancelDlg(null, caption, msg);
        }

        /// <summary>
        /// 带Yes/No/Cancel按钮的确认对话框
        /// </summary>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoCancelDlg(string msg)
        {
            // Passes the information title explicitly, which gives the same box as an empty
            // caption would.
            return YesNoCancelDlg(m_CapMsg, msg);
        }

        /// <summary>
        /// 带Yes/No/Cancel按钮的确认对话框
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="caption">提示标题</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoCancelDlg(IWin32Window owner, string caption, string msg)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapMsg;
            }

            // Button3 makes Cancel the default, so pressing Enter cancels unless the user picks
            // Yes or No.
            return MessageBox.Show(owner, msg, caption,
                                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
        }

        /// <summary>
        /// 带Yes/No/Cancel按钮的确认对话框
        /// </summary>
        /// <param name="owner">父窗体</param>
        /// <param name="caption">提示标题</param>
        /// <param name="msg">提示信息</param>
        /// <returns></returns>
        public static DialogResult YesNoCancelDlg(IWin32Window owner, string caption,
            string msg, MessageBoxDefaultButton defaultButton)
        {
            if (string.IsNullOrEmpty(caption))
            {
                caption = m_CapMsg;
            }

            // Returns Yes, No or Cancel; pressing Escape or the close box also gives Cancel.
            return MessageBox.Show(owner, msg, caption,
                                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, defaultButton);
        }

        #endregion
    }
}
