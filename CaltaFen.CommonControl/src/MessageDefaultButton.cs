namespace CaltaFen.CommonControl
{
    /// <summary>
    /// MessageDialogEx 的默认按钮，按按钮从左到右的顺序
    /// </summary>
    public enum MessageDefaultButton
    {
        Button1,
        Button2,
        Button3
    }
}
