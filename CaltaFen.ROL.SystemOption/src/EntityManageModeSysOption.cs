/*
 * Exposes a per-task boolean option that says whether entities may be edited only in entity
 * management, asking SystemOptionManager for its value on each read using the task id.
 */
namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 用于实体管理模式相关的系统参数选项的定义与检索
    /// </summary>
    public class EntityManageModeSysOption
    {
        /// <summary>
        /// A const is needed because attribute arguments must be compile-time constants.
        /// </summary>
        const bool _defaultEntityManagerMode = true;
        public static readonly bool DefaultEntityManagerMode = _defaultEntityManagerMode;

        int _taskId;

        /// <summary>
        /// 构造 <see cref="EntityManageModeSysOption"/>
        /// </summary>
        public EntityManageModeSysOption(int taskId)
        {
            _taskId = taskId;
        }


        /// <summary>
        /// 是否进入实体管理模式，即实体仅能在实体管理中进行编辑
        /// </summary>
        [SystemOption(
            "EntityManageMode",
            "实体仅能在实体管理中进行编辑",
            "实体管理",
            _defaultEntityManagerMode,
            10,
            true,
            false
            )]
        public bool IsEntityUpdateOnlyByEntityManager
        {
            get
            {
                // The key and group must match the attribute's first and third arguments; task id
                // 5 is passed as "5".
                return SystemOptionManager.GetSystemOptionValue<bool>("EntityManageMode", "实体管理", _taskId.ToString());
            }
        }
    }
}
