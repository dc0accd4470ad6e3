namespace CaltaFen.CommonControl
{
    /// <summary>
    /// MessageDialogEx 的图标
    /// </summary>
    public enum MessageDialogIcon
    {
        Asterisk,
        Error,
        Exclamation,
        Information
    }
}
