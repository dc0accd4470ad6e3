/*
 * Holds one actor's four flags for one operation on one resource and converts them to and from a
 * packed control-string character through `ControlDataPacking`. The raw flags are kept exactly as
 * read, while `AllowAct` and `AllowAdmin` apply refusal-wins. The shared static instances pack as
 * follows: `FullAccess` 'E' (64|1|4), `ActAccess` 'A', `AdminAccess` 'D' and `ForbidAccess` 'J'
 * (64|2|8).
 */
namespace com.miletra.authority.control
{
    /// <summary>
    /// 一个参与方对一个资源的一个操作的控制数据：允许/拒绝执行，允许/拒绝管理。
    /// 拒绝优先于允许；既没有允许也没有拒绝时为未定义（isDefined 为假），由下一级的判断决定。
    /// 只有 ControlDataCalc 修改标志，公共的实例（FullAccess 等）不变。
    /// </summary>
    public class ControlData
    {
        /// <summary>可执行也可管理</summary>
        public static readonly ControlData FullAccess = new ControlData(ControlDataPacking.getPackedData(true, false, true, false));

        /// <summary>可执行</summary>
        public static readonly ControlData ActAccess = new ControlData(ControlDataPacking.getPackedData(true, false, false, false));

        /// <summary>可管理（执行未定义）</summary>
        public static readonly ControlData AdminAccess = new ControlData(ControlDataPacking.getPackedData(false, false, true, false));

        /// <summary>拒绝执行和管理</summary>
        public static readonly ControlData ForbidAccess = new ControlData(ControlDataPacking.getPackedData(false, true, false, true));

        /// <summary>
        /// Raw flags: allow and refuse may both be true at once, and neither is corrected here.
        /// </summary>
        protected bool allowAct;
        protected bool refuseAct;
        protected bool allowAdmin;
        protected bool refuseAdmin;

        /// <summary>
        /// 未定义的控制数据
        /// </summary>
        public ControlData()
        {
        }

        /// <summary>
        /// 从控制串中的一个打包字符建立
        /// </summary>
        public ControlData(char packedData)
        {
            // Each flag comes from its own bit, independently of the others; for example, 'E' sets
            // `allowAct` and `allowAdmin`.
            allowAct = ControlDataPacking.isAllowAct(packedData);
            refuseAct = ControlDataPacking.isRefuseAct(packedData);
            allowAdmin = ControlDataPacking.isAllowAdmin(packedData);
            refuseAdmin = ControlDataPacking.isRefuseAdmin(packedData);
        }

        /// <summary>允许执行（被拒绝时为假）</summary>
        public bool AllowAct
        {
            // Refusal wins. For 'C' (64|1|2), `AllowAct` is false and `RefuseAct` is true.
            get { return allowAct && !refuseAct; }
        }

        public bool RefuseAct
        {
            get { return refuseAct; }
        }

        /// <summary>允许管理（被拒绝时为假）</summary>
        public bool AllowAdmin
        {
            get { return allowAdmin && !refuseAdmin; }
        }

        public bool RefuseAdmin
        {
            get { return refuseAdmin; }
        }

        /// <summary>控制串中的打包字符</summary>
        public char PackedData
        {
            // Repacks the raw flags, so a character read in comes back unchanged, even when both
            // allow and refuse are set.
            get { return ControlDataPacking.getPackedData(allowAct, refuseAct, allowAdmin, refuseAdmin); }
        }

        /// <summary>
        /// 执行（isForAct）或管理权限是否有允许或拒绝的定义
        /// </summary>
        public bool isDefined(bool isForAct)
        {
            // Counts as defined when either flag is set, including when both are set.
            return isForAct ? allowAct || refuseAct : allowAdmin || refuseAdmin;
        }
    }
}
