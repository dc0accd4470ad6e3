namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 配置方案
    /// </summary>
    public enum ConfigInfoEditMode
    {
        /// <summary>
        /// 输入:=0
        /// </summary>
        Input = 0,

        /// <summary>
        /// 选择:=1
        /// </summary>
        Select = 1,

        /// <summary>
        /// 复选:=2
        /// </summary>
        Checkbox = 2
    }

    /// <summary>
    /// 系统选项编辑按钮类别
    /// </summary>
    public enum SystemOptionEditMode
    {
        /// <summary>
        /// 自动：根据系统选项属性的值决定用什么控件
        /// </summary>
        Em_Auto = 0,

        /// <summary>
        /// 输入框
        /// </summary>
        Em_Input = 1,

        /// <summary>
        /// 下拉框
        /// </summary>
        Em_DropDownList = 2,

        /// <summary>
        /// 复选框
        /// </summary>
        Em_CheckBox = 3,

        /// <summary>
        /// 网格颜色信息
        /// </summary>
        Em_GridColorPick = 4,

        /// <summary>
        /// 颜色拾取器
        /// </summary>
        Em_ColorPick = 5
    }

    /// <summary>
    /// 存储类型
    /// </summary>
    public enum StoreType
    {
        /// <summary>
        /// 存储在文件中
        /// </summary>
        Flie = 0,
        /// <summary>
        /// 存储在数据库中
        /// </summary>
        Db = 1,
    }
}
