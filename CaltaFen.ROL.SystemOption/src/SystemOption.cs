/*
 * Declares report console, data entry and check console system options as read-only properties.
 * Each property carries a SystemOptionAttribute whose key and group strings match the ones its
 * getter passes to SystemOptionManager.GetSystemOptionValue, and each option class is registered
 * on the assembly by SystemOptionTypeRegister. Static properties look a key up by group alone; the
 * instance properties of EfdcSysOption and CheckSysOption also pass the task id given to the
 * constructor, so one key can hold a value for each task. These classes keep no values of their
 * own and ask SystemOptionManager again on every read. CheckSysOptionConst repeats the option keys
 * as constants that other code can use instead of literals.
 */
namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 报表控制台常规系统选项
    /// </summary>
    public class EfdcSysOption
    {
        /// <summary>
        /// 选项分组
        /// </summary>
        private const string EfdcGroupName = "接口";

        /// <summary>
        /// Held as a string because per-task option lookups take the task id as text.
        /// </summary>
        private readonly string _taskId;

        /// <summary>
        /// Only the per-task property EtlTaskName uses this id; the static options of this class
        /// are read without any instance.
        /// </summary>
        public EfdcSysOption(int taskId)
        {
            // Converted once here, so every EtlTaskName read passes the same text; a taskId of 12
            // is looked up as "12".
            this._taskId = taskId.ToString();
        }

        /// <summary>
        /// 系统选项--财务数据提取请求地址
        /// </summary>
        [SystemOptionAttribute("EfdcHttpUrl", "财务数据提取请求地址", EfdcGroupName, "", SystemOptionEditMode.Em_Input, 1, true)]
        public static string EfdcHttpUrl
        {
            get
            {
                // The key "EfdcHttpUrl" and the group must stay equal to the first and third
                // arguments of the attribute above, because the lookup matches these strings, not
                // the property name.
                return SystemOptionManager.GetSystemOptionValue<string>("EfdcHttpUrl", EfdcGroupName);
            }
        }

        /// <summary>
        /// 财务数据穿透请求地址
        /// </summary>
        [SystemOptionAttribute("EfdcPenetrateUrl", "财务数据穿透请求地址", EfdcGroupName, "", SystemOptionEditMode.Em_Input, 1, true)]
        public static string EfdcPenetrateUrl
        {
            get
            {
                // Shares its group with EfdcHttpUrl; only the key tells the two request addresses
                // apart.
                return SystemOptionManager.GetSystemOptionValue<string>("EfdcPenetrateUrl", EfdcGroupName);
            }
        }

        /// <summary>
        /// 系统选项--财务数据提取请求超时时间
        /// </summary>
        [SystemOptionAttribute("EfdcHttpTimeout", "财务数据提取请求超时时间(秒)", EfdcGroupName, 120, SystemOptionEditMode.Em_Input, 2, true)]
        public static int EfdcHttpTimeout
        {
            get
            {
                // Read as int, in the seconds that the attribute's title names.
                return SystemOptionManager.GetSystemOptionValue<int>("EfdcHttpTimeout", EfdcGroupName);
            }
        }


        /// <summary>
        /// 系统选项--是否允许编辑财务公式单元格
        /// </summary>
        [SystemOptionAttribute("EfdcCellAllEdit", "允许编辑财务公式单元格", EfdcGroupName, false, 3)]
        public static bool EfdcCellAllEdit
        {
            get
            {
                // Read as bool. Its attribute uses a shorter argument list than the string options
                // and gives no edit mode.
                return SystemOptionManager.GetSystemOptionValue<bool>("EfdcCellAllEdit", EfdcGroupName);
            }
        }

        /// <summary>
        /// Etl取数计划任务名称
        /// </summary>
        [SystemOptionAttribute("EtlTaskName", "Etl取数计划任务名称", EfdcGroupName, "", SystemOptionEditMode.Em_Input, 1, true,
            true, false)]
        public string EtlTaskName
        {
            get
            {
                // Per-task value: the lookup is scoped by this instance's task id, unlike the
                // static options in this class.
                return SystemOptionManager.GetSystemOptionValue<string>("EtlTaskName", EfdcGroupName, _taskId);
            }
        }

        /// <summary>
        /// 系统选项--Etl取数服务请求地址
        /// </summary>
        [SystemOptionAttribute("EtlServiceUrl", "Etl取数服务请求地址", EfdcGroupName, "", SystemOptionEditMode.Em_Input, 1, true)]
        public static string EtlServiceUrl
        {
            // Static, unlike EtlTaskName, so the ETL service address is read without a task id
            // even though the ETL task name is per task.
            get
            {
                return SystemOptionManager.GetSystemOptionValue<string>("EtlServiceUrl", EfdcGroupName);
            }
        }

        /// <summary>
        /// Etl数据接口文件导出计划任务名称
        /// </summary>
        [SystemOptionAttribute("EtlDataExportTaskName", "Etl数据接口文件导出计划任务名称", EfdcGroupName, "", SystemOptionEditMode.Em_Input, 98, false)]
        public static string EtlDataExportTaskName
        {
            get
            {
                // Static option read by group alone; its attribute shares the group of the other
                // interface options.
                return SystemOptionManager.GetSystemOptionValue<string>("EtlDataExportTaskName", EfdcGroupName);
            }
        }

        /// <summary>
        /// 系统选项--Etl数据接口文件导出服务请求地址
        /// </summary>
        [SystemOptionAttribute("EtlDataExportServiceUrl", "Etl数据接口文件导出服务请求地址", EfdcGroupName, "", SystemOptionEditMode.Em_Input, 99, false)]
        public static string EtlDataExportServiceUrl
        {
            get
            {
                // Same group and pattern as EtlDataExportTaskName just above; only the key
                // differs.
                return SystemOptionManager.GetSystemOptionValue<string>("EtlDataExportServiceUrl", EfdcGroupName);
            }
        }
    }



    /// <summary>
    /// 报表控制台常规系统选项 数据录入
    /// </summary>
    public class DataMultSysOption
    {
        /// <summary>
        /// 选项分组
        /// </summary>
        private const string DataMultGroupName = "数据录入";

        /// <summary>
        /// 数据多版本的版本数
        /// </summary>
        [SystemOptionAttribute("DataMultiVerMaxNum", "数据多版本最大版本数", DataMultGroupName, 5, 1)]
        public static int DataMultiVerMaxNum
        {
            get
            {
                // Read as int; this is the number of versions that multi-version data entry keeps.
                return SystemOptionManager.GetSystemOptionValue<int>("DataMultiVerMaxNum", DataMultGroupName);
            }
        }

        /// <summary>
        /// 数据多版本中快照有而本期中没有的数据的颜色
        /// </summary>
        [SystemOptionAttribute("FixDataIncrementColor", "数据多版本中固定区域指标修改颜色", DataMultGroupName, "#AAFF00", SystemOptionEditMode.Em_GridColorPick, 2, true)]
        public static string FixDataIncrementColor
        {
            get
            {
                // The key equals CheckSysOptionConst.SectionFixDataIncrementColor. Changing one
                // string without the other makes the code name two different options.
                return SystemOptionManager.GetSystemOptionValue<string>("FixDataIncrementColor", DataMultGroupName);
            }
        }

        /// <summary>
        /// 数据多版本中快照有了本期中新增的数据的颜色
        /// </summary>
        [SystemOptionAttribute("FloadDataIncrementInsertColor", "数据多版本中增加行颜色", DataMultGroupName, "#AAEF00", SystemOptionEditMode.Em_GridColorPick, 3, true)]
        public static string FloadDataIncrementInsertColor
        {
            get
            {
                // The key matches CheckSysOptionConst.SectionFloadDataIncrementInsertColor,
                // including its spelling, so code that uses the constant reaches this same option.
                return SystemOptionManager.GetSystemOptionValue<string>("FloadDataIncrementInsertColor", DataMultGroupName);
            }
        }

        /// <summary>
        /// 数据多版本中快照有而本期中删除了的数据的颜色
        /// </summary>
        [SystemOptionAttribute("FloadDataIncrementDeleteColor", "数据多版本中删除行颜色", DataMultGroupName, "#ABFF00", SystemOptionEditMode.Em_GridColorPick, 4, true)]
        public static string FloadDataIncrementDeleteColor
        {
            get
            {
                // Matches CheckSysOptionConst.SectionFloadDataIncrementDeleteColor; the value is
                // read as a colour string.
                return SystemOptionManager.GetSystemOptionValue<string>("FloadDataIncrementDeleteColor", DataMultGroupName);
            }
        }
        /// <summary>
        /// 数据多版本中快照有而本期有变动的数据的颜色
        /// </summary>
        [SystemOptionAttribute("FloadDataIncrementModifyColor", "数据多版本中修改行颜色", DataMultGroupName, "#AFFF00", SystemOptionEditMode.Em_GridColorPick, 5, true)]
        public static string FloadDataIncrementInsertModefyColor
        {
            get
            {
                // The property is named FloadDataIncrementInsertModefyColor, but it reads the key
                // "FloadDataIncrementModifyColor", which is the text of
                // CheckSysOptionConst.SectionFloadDataIncrementModifyColor. Code that uses the
                // property name and code that uses the constant both reach this one option.
                return SystemOptionManager.GetSystemOptionValue<string>("FloadDataIncrementModifyColor", DataMultGroupName);
            }
        }

    }

    /// <summary>
    /// 审核控制台常规系统选项
    /// </summary>
    public class CheckSysOption
    {
        /// <summary>
        /// Kept as int and turned into text on each per-task read, whereas EfdcSysOption converts
        /// its id once in the constructor.
        /// </summary>
        private int _taskId;

        /// <summary>
        /// Only ShowCheckCount, IsShowPassUnpassButton and IsDefaultGatherCurrentForm use this id;
        /// every static option of the class is read without an instance.
        /// </summary>
        public CheckSysOption(int taskId)
        {
            this._taskId = taskId;
        }

        /// <summary>
        /// 序号列背景颜色
        /// </summary>
        [SystemOptionAttribute("RowNumberColor", "序号列背景颜色", CheckSysOptionConst.GroupName, "#AAFFFF", SystemOptionEditMode.Em_GridColorPick, 1, true)]
        public static string RowNumberColor
        {
            get
            {
                // The key "RowNumberColor" equals CheckSysOptionConst.SectionRowNumberColor.
                return SystemOptionManager.GetSystemOptionValue<string>("RowNumberColor", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 审核报错的公式的颜色
        /// </summary>
        [SystemOptionAttribute("CheckErrorColor", "审核错误颜色", CheckSysOptionConst.GroupName, "#FF0000", SystemOptionEditMode.Em_GridColorPick, 1, true)]
        public static string ErrorColor
        {
            get
            {
                // ErrorColor reads the key "CheckErrorColor", which is the value of
                // CheckSysOptionConst.SectionErrorColor. The key keeps a Check prefix that the
                // property name drops, and WarningColor and PromptColor below follow the same
                // pattern.
                return SystemOptionManager.GetSystemOptionValue<string>("CheckErrorColor", CheckSysOptionConst.GroupName);
            }
        }
        /// <summary>
        /// 审核警告的公式的颜色
        /// </summary>
        [SystemOptionAttribute("CheckWarningColor", "审核警告颜色", CheckSysOptionConst.GroupName, "#FFAA55", SystemOptionEditMode.Em_GridColorPick, 2, true)]
        public static string WarningColor
        {
            get
            {
                // Key equals CheckSysOptionConst.SectionWarningColor.
                return SystemOptionManager.GetSystemOptionValue<string>("CheckWarningColor", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 审核提示的公式的颜色
        /// </summary>
        [SystemOptionAttribute("CheckPromptColor", "审核提示颜色", CheckSysOptionConst.GroupName, "#00AAFF", SystemOptionEditMode.Em_GridColorPick, 3, true)]
        public static string PromptColor
        {
            get
            {
                // Key equals CheckSysOptionConst.SectionPromptColor.
                return SystemOptionManager.GetSystemOptionValue<string>("CheckPromptColor", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 独立实体表公式的颜色
        /// </summary>
        [SystemOptionAttribute("CheckEntityColor", "审核实体颜色", CheckSysOptionConst.GroupName, "#000000", SystemOptionEditMode.Em_ColorPick, 4, true)]
        public static string EntityColor
        {
            get
            {
                // EntityColor and FormColor declare SystemOptionEditMode.Em_ColorPick, while the
                // other colours in this class declare Em_GridColorPick.
                return SystemOptionManager.GetSystemOptionValue<string>("CheckEntityColor", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 关联公式的颜色
        /// </summary>
        [SystemOptionAttribute("CheckFormColor", "审核表单颜色", CheckSysOptionConst.GroupName, "#808080", SystemOptionEditMode.Em_ColorPick, 5, true)]
        public static string FormColor
        {
            get
            {
                // The key "CheckFormColor" differs from the property name FormColor; lookups go by
                // the key, which CheckSysOptionConst.SectionFormColor repeats.
                return SystemOptionManager.GetSystemOptionValue<string>("CheckFormColor", CheckSysOptionConst.GroupName);
            }
        }
        /// <summary>
        /// 具有严重错误级别的公式列表标题
        /// </summary>
        [SystemOptionAttribute("CheckErrorTitle", "审核错误标题", CheckSysOptionConst.GroupName, "逻辑性审核", 6)]
        public static string ErrorTitle
        {
            get
            {
                // Read as string; the error, warning and prompt titles use separate keys in the
                // same check group.
                return SystemOptionManager.GetSystemOptionValue<string>("CheckErrorTitle", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 具有警告错误级别的公式列表标题
        /// </summary>
        [SystemOptionAttribute("CheckWarningTitle", "审核警告标题", CheckSysOptionConst.GroupName, "合理性审核", 7)]
        public static string WarningTitle
        {
            get
            {
                return SystemOptionManager.GetSystemOptionValue<string>("CheckWarningTitle", CheckSysOptionConst.GroupName);
            }
        }
        /// <summary>
        /// 具有提示错误级别的公式列表标题
        /// </summary>
        [SystemOptionAttribute("CheckPromptTitle", "审核提示标题", CheckSysOptionConst.GroupName, "核实性审核", 8)]
        public static string PromptTitle
        {
            get
            {
                return SystemOptionManager.GetSystemOptionValue<string>("CheckPromptTitle", CheckSysOptionConst.GroupName);
            }
        }
        /// <summary>
        /// 具有错误错误级别的公式列表每页显示个数
        /// </summary>
        [SystemOptionAttribute("CheckErrorPageCount", "审核错误每页显示个数", CheckSysOptionConst.GroupName, 50, 9)]
        public static int ErrorPageCount
        {
            get
            {
                // Read as int; the key equals CheckSysOptionConst.SectionErrorPageCount.
                return SystemOptionManager.GetSystemOptionValue<int>("CheckErrorPageCount", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 显示公式
        /// </summary>
        [SystemOptionAttribute("CheckIsShowFml", "显示公式", CheckSysOptionConst.GroupName, true, 10)]
        public static bool IsShowFml
        {
            get
            {
                // Read as bool under the key "CheckIsShowFml", which is repeated as
                // CheckSysOptionConst.SectionIsShowFml.
                return SystemOptionManager.GetSystemOptionValue<bool>("CheckIsShowFml", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 财务公式颜色
        /// </summary>
        [SystemOptionAttribute("EfdcColor", "财务公式颜色", "接口", "#FFAAFF", SystemOptionEditMode.Em_GridColorPick, 11, true)]
        public static string EfdcColor
        {
            get
            {
                // This option is declared in CheckSysOption but read from the group "接口". That is
                // the same text as EfdcSysOption's EfdcGroupName, so the option is looked up with
                // the interface options and not under CheckSysOptionConst.GroupName.
                return SystemOptionManager.GetSystemOptionValue<string>("EfdcColor", "接口");
            }
        }

        /// <summary>
        /// 是否显示审核查看界面的查询栏
        /// </summary>
        [SystemOptionAttribute("IsShowCheckQueryUI", "显示审核查看界面的查询栏", CheckSysOptionConst.GroupName, true, 13)]
        public static bool IsShowCheckQueryUI
        {
            get
            {
                // Read as bool from the check group; the attribute gives order 13, while the
                // option below gives 12.
                return SystemOptionManager.GetSystemOptionValue<bool>("IsShowCheckQueryUI", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 显示所有用户的出错说明信息
        /// </summary>
        [SystemOptionAttribute("IsShowAllUserErrorExplain", "显示所有用户的出错说明信息", CheckSysOptionConst.GroupName, false, 12)]
        public static bool IsShowAllUserErrorExplain
        {
            get
            {
                // CheckSysOptionConst.IsShowAllUserErrorExplain reads this same key and group, so
                // both properties return one stored value.
                return SystemOptionManager.GetSystemOptionValue<bool>("IsShowAllUserErrorExplain", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// Per-task option: the lookup passes this instance's task id.
        /// </summary>
        [SystemOptionAttribute("ShowCheckCount", "显示审核错误信息个数", CheckSysOptionConst.GroupName, 20, 14, true, false)]
        public int ShowCheckCount
        {
            get
            {
                // The third argument scopes the lookup to this instance's task, so CheckSysOption
                // objects for different tasks can read different counts under one key.
                return SystemOptionManager.GetSystemOptionValue<int>("ShowCheckCount", CheckSysOptionConst.GroupName, this._taskId.ToString());
            }
        }

        /// <summary>
        /// 自动运算颜色
        /// </summary>
        [SystemOptionAttribute("AutoCalcColor", "自动运算颜色", "数据录入", "#99FF55", SystemOptionEditMode.Em_GridColorPick, 1, true)]
        public static string AutoCalcColor
        {
            get
            {
                // The group literal "数据录入" is the same text as DataMultSysOption's
                // DataMultGroupName, so this colour is looked up in the data entry group, not the
                // check group.
                return SystemOptionManager.GetSystemOptionValue<string>("AutoCalcColor", "数据录入");
            }
        }

        /// <summary>
        /// A per-task option, like ShowCheckCount: its getter passes the task id as text.
        /// </summary>
        [SystemOptionAttribute("IsShowPassUnpassButton", "启用单条公式审核", CheckSysOptionConst.GroupName, false, 21, true, false)]
        public bool IsShowPassUnpassButton
        {
            get
            {
                // Without the task id argument this lookup would use the group alone and would no
                // longer tell tasks apart.
                return SystemOptionManager.GetSystemOptionValue<bool>("IsShowPassUnpassButton", CheckSysOptionConst.GroupName, this._taskId.ToString());
            }
        }

        /// <summary>
        /// The property is IsDefaultGatherCurrentForm, but the key is "IsGatherCurrentForm";
        /// renaming the property leaves the stored option unchanged.
        /// </summary>
        [SystemOptionAttribute("IsGatherCurrentForm", "默认汇总当前表单", CheckSysOptionConst.GroupName, false, 22, true, false)]
        public bool IsDefaultGatherCurrentForm
        {
            get
            {
                // Per task: the same key is read with this instance's task id as its third
                // argument.
                return SystemOptionManager.GetSystemOptionValue<bool>("IsGatherCurrentForm", CheckSysOptionConst.GroupName, this._taskId.ToString());
            }
        }


        /// <summary>
        /// 批量审核并发数
        /// </summary>
        [SystemOptionAttribute("AysncCheckCount", "批量审核并发数", CheckSysOptionConst.GroupName, 1, 23)]
        public static int AysncCount
        {
            get
            {
                // Read as int and static, so the lookup takes no task id.
                return SystemOptionManager.GetSystemOptionValue<int>("AysncCheckCount", CheckSysOptionConst.GroupName);
            }
        }

        /// <summary>
        /// 启用审核并发的最小单位个数
        /// </summary>
        [SystemOptionAttribute("AysncCheckEntityMinCount", "启用审核并发的最小单位个数", CheckSysOptionConst.GroupName, 500, 24)]
        public static int AysncEntityMinCount
        {
            get
            {
                // Read as int from the check group by the key "AysncCheckEntityMinCount", which
                // differs from the property name.
                return SystemOptionManager.GetSystemOptionValue<int>("AysncCheckEntityMinCount", CheckSysOptionConst.GroupName);
            }
        }
    }

    /// <summary>
    /// 审核控制台常规系统选项常量
    /// </summary>
    public class CheckSysOptionConst
    {
        /// <summary>
        /// 选项分组
        /// </summary>
        public const string GroupName = "审核运算汇总";

        /// <summary>
        /// 自动运算颜色
        /// </summary>
        public const string SectionAutoCalcColor = "AutoCalcColor";

        /// <summary>
        /// 序号列背景颜色
        /// </summary>
        public const string SectionRowNumberColor = "RowNumberColor";

        /// <summary>
        /// 审核报错的公式的颜色
        /// </summary>
        public const string SectionErrorColor = "CheckErrorColor";
        /// <summary>
        /// 审核警告的公式的颜色
        /// </summary>
        public const string SectionWarningColor = "CheckWarningColor";
        /// <summary>
        /// 审核提示的公式的颜色
        /// </summary>
        public const string SectionPromptColor = "CheckPromptColor";

        /// <summary>
        /// 独立实体表公式的颜色
        /// </summary>
        public const string SectionEntityColor = "CheckEntityColor";

        /// <summary>
        /// 关联公式的颜色
        /// </summary>
        public const string SectionFormColor = "CheckFormColor";

        /// <summary>
        /// 具有严重错误级别的公式列表标题
        /// </summary>
        public const string SectionErrorTitle = "CheckErrorTitle";

        /// <summary>
        /// 具有警告错误级别的公式列表标题
        /// </summary>
        public const string SectionWarningTitle = "CheckWarningTitle";

        /// <summary>
        /// 具有提示错误级别的公式列表标题
        /// </summary>
        public const string SectionPromptTitle = "CheckPromptTitle";
        /// <summary>
        /// 具有错误错误级别的公式列表每页显示个数
        /// </summary>
        public const string SectionErrorPageCount = "CheckErrorPageCount";

        /// <summary>
        /// 显示公式
        /// </summary>
        public const string SectionIsShowFml = "CheckIsShowFml";

        /// <summary>
        /// 财务公式颜色
        /// </summary>
        public const string SectionEfdcColor = "EfdcColor";

        /// <summary>
        /// 固定区域指标数据颜色
        /// </summary>
        public const string SectionFixDataIncrementColor = "FixDataIncrementColor";
        /// <summary>
        /// 增加行指标数据颜色
        /// </summary>
        public const string SectionFloadDataIncrementInsertColor = "FloadDataIncrementInsertColor";
        /// <summary>
        /// 删除行指标数据颜色
        /// </summary>
        public const string SectionFloadDataIncrementDeleteColor = "FloadDataIncrementDeleteColor";
        /// <summary>
        /// 修改行指标数据颜色
        /// </summary>
        public const string SectionFloadDataIncrementModifyColor = "FloadDataIncrementModifyColor";

        /// <summary>
        /// 显示所有用户的出错说明信息（选项声明在 CheckSysOption）
        /// </summary>
        public static bool IsShowAllUserErrorExplain
        {
            get
            {
                // Same key, group and bool type as CheckSysOption.IsShowAllUserErrorExplain, so
                // both read one value; changing either string splits them.
                return SystemOptionManager.GetSystemOptionValue<bool>("IsShowAllUserErrorExplain", CheckSysOptionConst.GroupName);
            }
        }
    }
}
