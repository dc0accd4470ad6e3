/*
 * Registers the named variables that expressions can read about the project, session, user, period
 * and current context, and fills in their values. Every Init method uses the same find-or-add
 * step, so calling it again reuses existing variables and never duplicates them. A null project or
 * user leaves its variables registered with whatever value they already had. Period variables are
 * only declared here; BindPeriodValue later derives their values from a period code in the master
 * keys. InitEmptyVariables runs all the Init methods with no project or user, to declare the full
 * set.
 */
using com.miletra.expression;
using com.miletra.expression.common;
using com.miletra.expression.var;
using com.miletra.period;

namespace CaltaFen.Framework
{
	/// <summary>
	/// 环境变量。
	/// </summary>
	public class EnvironmentVariables
	{
		/// <summary>
		/// 当前单位
		/// </summary>
		public static readonly string CurDw = "CUR_DW";

		/// <summary>
		/// 当前时期
		/// </summary>
		public static readonly string CurSq = "CUR_PERIOD";

		/// <summary>
		/// 单位名称
		/// </summary>
		public static readonly string SYS_UNITTITLE = "sys_unittitle";

		/// <summary>
		/// 初始化环境变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		public static void InitEmptyVariables(com.miletra.expression.var.VariableManager variables)
		{
			InitInstanceVariables(variables, null);
			InitSessionVariables(variables, "");
			InitUserVariables(variables, null);
			InitPeriodVariables(variables);
			InitCurContextVariables(variables);
			InitMonthVariables(variables);
		}

		/// <summary>
		/// 初始化项目相关的环境变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		/// <param name="instance">项目</param>
		public static void InitInstanceVariables(com.miletra.expression.var.VariableManager variables, ROLInstance instance)
		{
			string name = "PROJECT_NAME";
			Variable var = variables.find(name);
			if (var == null)
			{
				// Created only when missing; the value below is set only when a project is given,
				// so a null project keeps any earlier value.
				var = new Variable(name, DataTypes.String, "项目代码", true);
				variables.add(var);
			}
			if (instance != null)
			{
				var.Value = instance.Name;
			}

			name = "PROJECT_TITLE";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "项目名称", true);
				variables.add(var);
			}
			if (instance != null)
			{
				var.Value = instance.Title;
			}

			name = "PROJECT_CUSTOMER";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "客户名称", true);
				variables.add(var);
			}
			if (instance != null)
			{
				var.Value = instance.Customer;
			}
		}

		/// <summary>
		/// 初始化会话相关的环境变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		/// <param name="sessionID">会话标识</param>
		public static void InitSessionVariables(com.miletra.expression.var.VariableManager variables, string sessionID)
		{
			string name = "SESSION_ID";
			Variable var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "会话标识", true);
				variables.add(var);
			}
			// Unlike the project and user values, these are assigned on every call, so the session
			// ID is always replaced and GROUPING_FLAG reset to -1.
			var.Value = sessionID;

			name = "GROUPING_FLAG";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.Int, "分组合计标志", true);
				variables.add(var);
			}
			var.Value = -1;
		}

		/// <summary>
		/// 初始化用户相关的环境变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		/// <param name="userInfo">用户信息</param>
		public static void InitUserVariables(com.miletra.expression.var.VariableManager variables, ROLUserInfo userInfo)
		{
			string name = "USER_ID";
			Variable var = variables.find(name);
			if (var == null)
			{
				// USER_ID is an Int variable fed from userInfo.ID, while the name and title below
				// are strings.
				var = new Variable(name, DataTypes.Int, "用户标识", true);
				variables.add(var);
			}
			if (userInfo != null)
			{
				var.Value = userInfo.ID;
			}

			name = "USER_NAME";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "用户代码", true);
				variables.add(var);
			}
			if (userInfo != null)
			{
				var.Value = userInfo.Name;
			}

			name = "USER_TITLE";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "用户名称", true);
				variables.add(var);
			}
			if (userInfo != null)
			{
				var.Value = userInfo.Title;
			}
		}

		/// <summary>
		/// 初始化时期相关的环境变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		public static void InitPeriodVariables(com.miletra.expression.var.VariableManager variables)
		{
			// Only declares the period variables; their values stay as they are until
			// BindPeriodValue sets them.
			string name = "SYS_YEAR";
			Variable var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "年份", true);
				variables.add(var);
			}

			name = "SYS_PERIOD";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "时期", true);
				variables.add(var);
			}

			name = "SQ";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "时期代码", true);
				variables.add(var);
			}

			// This variable's name is the same key BindPeriodValue reads from the master keys, and
			// it later receives the period's title text.
			name = "时期";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "时期名称", true);
				variables.add(var);
			}

			name = "YF";
			var = variables.find(name);
			if (var == null)
			{
				var = new Variable(name, DataTypes.String, "月份", true);
				variables.add(var);
			}
		}

		/// <summary>
		/// 初始化当前上下文变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		public static void InitCurContextVariables(com.miletra.expression.var.VariableManager variables)
		{
			Variable var = variables.find(CurDw);
			if (var == null)
			{
				// Registered without a value here; the three context names come from the static
				// fields above.
				var = new Variable(CurDw, DataTypes.String, "当前单位（本变量仅适应于查询功能）", true);
				variables.add(var);
			}

			var = variables.find(SYS_UNITTITLE);
			if (var == null)
			{
				var = new Variable(SYS_UNITTITLE, DataTypes.String, "当前单位名称", true);
				variables.add(var);
			}

			var = variables.find(CurSq);
			if (var == null)
			{
				var = new Variable(CurSq, DataTypes.String, "当前时期（本变量仅适应于查询功能）", true);
				variables.add(var);
			}
		}

		/// <summary>
		/// 初始化月份变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		public static void InitMonthVariables(com.miletra.expression.var.VariableManager variables)
		{
		}

		/// <summary>
		/// 绑定时期变量。
		/// </summary>
		/// <param name="variables">变量管理器</param>
		/// <param name="masterKeys">主键</param>
		public static void BindPeriodValue(com.miletra.expression.var.VariableManager variables, INameValueProvider masterKeys)
		{
			// The period code comes from the master key named 时期; without it nothing is changed.
			string period = (string)masterKeys["时期"];
			if (period == null)
			{
				return;
			}
			PeriodWrapper wrapper;
			try
			{
				// A code PeriodWrapper cannot parse is swallowed by the catch and also leaves
				// every variable unchanged.
				wrapper = new PeriodWrapper(period);
			}
			catch
			{
				return;
			}
			Variable var = variables.find("SYS_YEAR");
			// Each variable is set only if it was registered earlier, so binding without the Init
			// calls sets nothing.
			if (var != null)
			{
				var.Value = wrapper.Year.ToString();
			}
			var = variables.find("SYS_PERIOD");
			if (var != null)
			{
				// SYS_PERIOD and YF both get the period number padded to two digits, e.g. period 3
				// gives 03.
				var.Value = wrapper.Period.ToString("00");
			}
			var = variables.find("YF");
			if (var != null)
			{
				var.Value = wrapper.Period.ToString("00");
			}
			var = variables.find("SQ");
			if (var != null)
			{
				// SQ keeps the raw code exactly as it came from the master keys.
				var.Value = period;
			}
			var = variables.find("时期");
			if (var != null)
			{
				var.Value = wrapper.toTitleString();
			}
		}
	}
}
