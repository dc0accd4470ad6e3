/*
 * Byte-backed cell edit modes, in which some names are aliases of others.
 */
namespace com.miletra.grid
{
    public enum EditMode : byte
    {
        dl_None = 0,
        dl_Default = 1,
        dl_DropDown = 2,
        dl_DropDownEdit = 3,
        dl_PopupDialog = 4,
        dl_CheckBox = 5,
        dl_Date = 10,
        dl_DropDown_AllowMultSelect = 17,
        dl_DropDown_AllowNotLeafNodeRefer = 18,
        dl_DropDown_AllowMultSelectAdnNotLeafNodeRefer = 19,
        dl_DropDownEdit_AllowMultSelect = 25,
        dl_DropDownEdit_AllowNotLeafNodeRefer = 26,
        dl_DropDownEdit_AllowMultSelectAdnNotLeafNodeRefer = 27,
        dl_Picture = 33,
        dl_Binary = 34,
        /// <summary>
        /// 链接单元格的编辑方式：NULL（Normal）为一般，数据由编辑器给出；SINGLE_MORE_TEXT（Custom）由控件自己给出数据。
        /// </summary>
        NULL = dl_None,
        /// <summary>
        /// Normal equals NULL, which equals dl_None, so all three are 0 and Enum.ToString on that
        /// value may show any of them.
        /// </summary>
        Normal = NULL,
        SINGLE_MORE_TEXT = 35,
        /// <summary>
        /// Custom is 35, the same value as SINGLE_MORE_TEXT.
        /// </summary>
        Custom = SINGLE_MORE_TEXT
    }
}
