using CaltaFen.ROL.SystemOption;

// The data options, loaded by 016's SystemOptionTypeManager with their stored values.
[assembly: SystemOptionTypeRegister(typeof(CaltaFen.ROL.DataAccess.DataOptions))]

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>The system options of the data (group 数据录入), as the pages that show and save data read them.</summary>
    public class DataOptions
    {
        private const string GroupName = "数据录入";

        /// <summary>whether the values a query page shows may be edited there (the summary detail page)</summary>
        [SystemOptionAttribute("QueryCanEdit", "查询结果允许修改", GroupName, false, 20)]
        public static bool QueryCanEdit
        {
            get { return SystemOptionManager.GetSystemOptionValue<bool>("QueryCanEdit", GroupName); }
        }

        /// <summary>whether saving the values of a form or query page runs the check formulas they touch</summary>
        [SystemOptionAttribute("RunAutoCalcOnFormSave", "保存时自动运行校验公式", GroupName, false, 30)]
        public static bool RunAutoCalcOnFormSave
        {
            get { return SystemOptionManager.GetSystemOptionValue<bool>("RunAutoCalcOnFormSave", GroupName); }
        }
    }
}
