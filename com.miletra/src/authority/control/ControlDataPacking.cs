/*
 * Converts between the four per-operation flags and one character of a control string. The
 * character is '@' (64) plus bit 1 for allow act, bit 2 for refuse act, bit 4 for allow admin and
 * bit 8 for refuse admin, so packed values run from '@' to 'O'.
 */
namespace com.miletra.authority.control
{
    /// <summary>
    /// 控制数据的打包：一个操作的四个标志（允许执行、拒绝执行、允许管理、拒绝管理）打包成控制串中的一个字符。
    /// 字符是 '@' 加标志位，控制串按位或合并；没有标志位的字符（如 '@'、空格）表示未定义。
    /// </summary>
    public static class ControlDataPacking
    {
        private const int Base = '@';
        private const int AllowActBit = 1;
        private const int RefuseActBit = 2;
        private const int AllowAdminBit = 4;
        private const int RefuseAdminBit = 8;

        public static char getPackedData(bool allowAct, bool refuseAct, bool allowAdmin, bool refuseAdmin)
        {
            // Example: allow act plus refuse admin gives 64|1|8 = 73, which is 'I'.
            int value = Base;
            if (allowAct) value |= AllowActBit;
            if (refuseAct) value |= RefuseActBit;
            if (allowAdmin) value |= AllowAdminBit;
            if (refuseAdmin) value |= RefuseAdminBit;
            return (char)value;
        }

        public static bool isAllowAct(char packedData)
        {
            // Only the one bit is tested and the rest of the character is ignored, so a space (32)
            // reads as having no flags.
            return (packedData & AllowActBit) != 0;
        }

        public static bool isRefuseAct(char packedData)
        {
            return (packedData & RefuseActBit) != 0;
        }

        public static bool isAllowAdmin(char packedData)
        {
            return (packedData & AllowAdminBit) != 0;
        }

        public static bool isRefuseAdmin(char packedData)
        {
            return (packedData & RefuseAdminBit) != 0;
        }

        /// <summary>
        /// 判断执行（isForAct）或管理权限是否已定义时所看的标志位
        /// </summary>
        public static int getIsDefinedBits(bool isForAct)
        {
            // Callers can AND a packed character with this mask: a zero result means the act or
            // admin permission is undefined there.
            return isForAct ? AllowActBit | RefuseActBit : AllowAdminBit | RefuseAdminBit;
        }
    }
}
