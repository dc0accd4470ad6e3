namespace CaltaFen.CommonControl
{
    /// <summary>
    /// MessageDialogEx 的按钮类型
    /// </summary>
    public enum MessageButtons
    {
        /// <summary>
        /// 确定
        /// </summary>
        OK,
        /// <summary>
        /// 是、否
        /// </summary>
        YesNo,
        /// <summary>
        /// 是、否、取消
        /// </summary>
        YesNoCancel
    }
}
