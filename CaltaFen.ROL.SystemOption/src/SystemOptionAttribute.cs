/*
 * Describes one system option declared on a property: its code, title, group, default value and
 * display order, plus an optional edit mode, numeric range, drop-down items and task-related
 * flags. Each public constructor rejects a null or empty code, title or group. The overloads
 * differ only in which optional flags and edit mode they set; anything they leave out keeps its
 * field default. Code, Title, Group, DefaultValue, Order, Value and AttribuetType have internal
 * setters. EditMode, MaxValue, MinValue, ListItems, UserControllable, IsRelatedTask and
 * RelatedTaskState have public setters, so they can also be given as named arguments where the
 * attribute is applied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// 系统选项Attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class SystemOptionAttribute : Attribute
    {
        private string code;

        /// <summary>
        /// The same code string is what the option getters in SystemOptions.cs pass, together with
        /// the group, to SystemOptionManager.GetSystemOptionValue.
        /// </summary>
        public string Code
        {
            get { return code; }
            internal set { code = value; }
        }

        private string title;

        public string Title
        {
            get { return title; }
            internal set { title = value; }
        }

        private string group;

        public string Group
        {
            get { return group; }
            internal set { group = value; }
        }

        /// <summary>
        /// Stays at the enum's default value unless one of the editMode constructors or a named
        /// argument sets it.
        /// </summary>
        private SystemOptionEditMode _editMode;
        public SystemOptionEditMode EditMode
        {
            get { return _editMode; }
            set { this._editMode = value; }
        }

        private object defaultValue;

        public object DefaultValue
        {
            get { return defaultValue; }
            internal set { defaultValue = value; }
        }

        private int order;

        public int Order
        {
            get { return order; }
            internal set { order = value; }
        }

        /// <summary>
        /// MaxValue and MinValue both start at -1; nothing in this class compares them with each
        /// other or with Value.
        /// </summary>
        private int maxValue = -1;
        /// <summary>
        /// 参数对应的属性最大允许值
        /// </summary>
        public int MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }

        private int minValue = -1;
        /// <summary>
        /// 参数对应的属性允许最小值
        /// </summary>
        public int MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }

        /// <summary>
        /// 值，仅当属性的参数类型是下拉框类型赋值。如：<code>{"1|学生","2|老师"}</code>。表示下拉项包含显示文本和对应的value
        /// </summary>
        private List<string> listItems = new List<string>();
        /// <summary>
        /// The getter returns a new array each time, so changing the returned array leaves the
        /// stored items untouched. The setter clears first and then copies; a null array makes
        /// AddRange throw after the Clear, which leaves the list empty. Items take the form
        /// "value|text", such as "LastDate|最近时期" in SystemOptions.cs.
        /// </summary>
        public string[] ListItems
        {
            get { return listItems.ToArray(); }
            set {
                listItems.Clear();
                listItems.AddRange(value);
            }
        }

        private bool _userControllable;
        public bool UserControllable
        {
            get { return this._userControllable; }
            set { this._userControllable = value; }
        }

        private bool _isRelatedTask;
        /// <summary>
        /// 表示此控件是关联任务的。在引用的地方需要特殊处理
        /// </summary>
        public bool IsRelatedTask
        {
            get { return this._isRelatedTask; }
            set { this._isRelatedTask = value; }
        }

        private bool _relatedTaskState;
        /// <summary>
        /// 如果当前控件关联任务，那么需要忽略当前任务时该控件的状态
        /// </summary>
        public bool RelatedTaskState
        {
            get { return this._relatedTaskState; }
            set { this._relatedTaskState = value; }
        }
        /// <summary>
        /// Holds the option's current value, apart from DefaultValue; outside this assembly it can
        /// only be set through InternalSetValue.
        /// </summary>
        private object _dbValue;
        /// <summary>
        /// 设置值
        /// </summary>
        public object Value
        {
            internal set { this._dbValue = value; }
            get { return _dbValue; }
        }


        /// <summary>
        /// 系统选项Attribute
        /// </summary>
        /// <param name="code">选项代码，不能为空，唯一</param>
        /// <param name="title">选项名称，不能为空</param>
        /// <param name="group">选项分组，不能为空</param>
        /// <param name="defaultValue">默认值</param>
        /// <param name="order">显示排序号</param>
        public SystemOptionAttribute(string code, string title, string group, object defaultValue, int order)
        {
            // Attribute constructors run when the attribute is read through reflection, so an
            // empty code, title or group throws at that point and not at compile time.
            if (String.IsNullOrEmpty(code) || String.IsNullOrEmpty(title) || String.IsNullOrEmpty(group))
            {
                throw new Exception("系统选项的代码、名称、分组不能为空。");
            }

            this.code = code;
            this.title = title;
            this.group = group;
            this.defaultValue = defaultValue;
            this.order = order;
        }

        /// <summary>
        /// Seven-argument form with two trailing bools; a call such as (code, title, group, 0, 3,
        /// true, false) binds here, giving isRelatedTask true and relatedTaskState false.
        /// </summary>
        public SystemOptionAttribute(string code, string title, string group,
                                    object defaultValue, int order,
                                    bool isRelatedTask, bool relatedTaskState)
        {
            if (String.IsNullOrEmpty(code) || String.IsNullOrEmpty(title) || String.IsNullOrEmpty(group))
            {
                throw new Exception("系统选项的代码、名称、分组不能为空。");
            }

            this.code = code;
            this.title = title;
            this.group = group;
            this.defaultValue = defaultValue;
            this.order = order;
            this._isRelatedTask = isRelatedTask;
            this._relatedTaskState = relatedTaskState;
        }

        /// <summary>
        /// With a single trailing bool the call binds here, and only UserControllable is set.
        /// </summary>
        public SystemOptionAttribute(string code, string title, string group,
                                    object defaultValue, int order, bool controllable)
        {
            if (String.IsNullOrEmpty(code) || String.IsNullOrEmpty(title) || String.IsNullOrEmpty(group))
            {
                throw new Exception("系统选项的代码、名称、分组不能为空。");
            }

            this.code = code;
            this.title = title;
            this.group = group;
            this.defaultValue = defaultValue;
            this.order = order;
            this._userControllable = controllable;
        }

        public SystemOptionAttribute(string code, string title, string group,
                                    object defaultValue, int order, bool controllable,
                                    bool isRelatedTask, bool relatedTaskState)
        {
            if (String.IsNullOrEmpty(code) || String.IsNullOrEmpty(title) || String.IsNullOrEmpty(group))
            {
                throw new Exception("系统选项的代码、名称、分组不能为空。");
            }

            this.code = code;
            this.title = title;
            this.group = group;
            this.defaultValue = defaultValue;
            this.order = order;
            this._userControllable = controllable;
            this._isRelatedTask = isRelatedTask;
            this._relatedTaskState = relatedTaskState;
        }


        /// <summary>
        /// In the editMode overloads editMode comes before order, unlike the other constructors, so
        /// positional arguments have to follow that order.
        /// </summary>
        public SystemOptionAttribute(string code, string title, string group, object defaultValue,
                                    SystemOptionEditMode editMode, int order, bool controllable)
        {
            if (String.IsNullOrEmpty(code) || String.IsNullOrEmpty(title) || String.IsNullOrEmpty(group))
            {
                throw new Exception("系统选项的代码、名称、分组不能为空。");
            }

            this.code = code;
            this.title = title;
            this.group = group;
            EditMode = editMode;
            this.defaultValue = defaultValue;
            this.order = order;
            this._userControllable = controllable;
        }

        public SystemOptionAttribute(string code, string title, string group, object defaultValue, SystemOptionEditMode editMode, int order,
            bool controllable, bool isRelatedTask, bool relatedTaskState)
        {
            if (String.IsNullOrEmpty(code) || String.IsNullOrEmpty(title) || String.IsNullOrEmpty(group))
            {
                throw new Exception("系统选项的代码、名称、分组不能为空。");
            }

            this.code = code;
            this.title = title;
            this.group = group;
            EditMode = editMode;
            this.defaultValue = defaultValue;
            this.order = order;
            this._userControllable = controllable;
            this._isRelatedTask = isRelatedTask;
            this._relatedTaskState = relatedTaskState;
        }

        /// <summary>
        /// Skips the non-empty check, so every string property stays null until assembly code fills
        /// it in.
        /// </summary>
        internal SystemOptionAttribute()
        {
        }

        /// <summary>
        /// 属性对应的参数类型
        /// </summary>
        public Type AttribuetType
        {
            // No constructor assigns this, so it is null until code inside the assembly sets it.
            get;
            internal set;
        }
        /// <summary>
        /// Public way to set Value from outside the assembly, since the Value setter itself is
        /// internal.
        /// </summary>
        public void InternalSetValue(object value)
        {
            this.Value = value;
        }
    }
}
