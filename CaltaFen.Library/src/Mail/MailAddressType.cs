namespace CaltaFen.Library.Mail
{
    /// <summary>
    /// A message has one From. Reply is the reply-to address, not a recipient.
    /// </summary>
    public enum MailAddressType
    {
        /// <summary>
        /// 发件人
        /// </summary>
        From = 0,

        /// <summary>
        /// 收件人
        /// </summary>
        To = 1,

        /// <summary>
        /// 抄送
        /// </summary>
        Cc = 2,

        /// <summary>
        /// 密抄
        /// </summary>
        Bcc = 3,

        /// <summary>
        /// 回复
        /// </summary>
        Reply = 4
    }
}
