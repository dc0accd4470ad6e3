using System.Collections.Generic;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.functions
{
    using NodeList = com.miletra.expression.nodes.NodeList;
    using Node = com.miletra.expression.nodes.Node;
    using System;
    using StringBuilder = System.Text.StringBuilder;
    using ExecuteException = com.miletra.expression.executors.ExecuteException;
    using ExprExecContext = com.miletra.expression.executors.ExprExecContext;
    using ErrorData = com.miletra.expression.data.ErrorData;
    using AbstractData = com.miletra.expression.data.AbstractData;
    using StatItem = com.miletra.expression.executors.StatItem;


    /// <summary>
    /// ExprFunction表示函数的实例。
    /// </summary>
    public class Function : IConvertToJs
    {
        /// <summary>
        /// 函数名称
        /// </summary>
        public readonly string name;

        /// <summary>
        /// 函数标题
        /// </summary>
        private string title;
        /// <summary>
        /// 函数描述
        /// </summary>
        private string description;

        /// <summary>
        /// 函数分组
        /// </summary>
        private string group;

        /// <summary>
        /// 是否长度不定的参数列表
        /// </summary>
        private bool isinfiniteParam;
        /// <summary>
        /// 是否不推荐的函数
        /// </summary>
        private bool isdeprecated;

        /// <summary>
        /// 参数定义
        /// </summary>
        private ParameterList parameters = new ParameterList();


        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="name">        函数名称 </param>
        /// <param name="title">       函数显示图标 </param>
        /// <param name="group">       所属函数分组 </param>
        public Function(string name, string title, string group)
        {
            // Names are stored upper-cased, so lookups by name must upper-case too.
            this.name = name.ToUpper();
            this.title = title;
            this.group = group;
            // The description defaults to the title until it is set.
            this.description = title;
        }

        /// <summary>
        /// 获取函数名称
        /// </summary>
        [JsConstruct(1)]
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// 获取函数标题
        /// </summary>
        [JsConstruct(2)]
        public string Title
        {
            get { return title; }
        }
        /// <summary>
        /// 获取函数分类
        /// </summary>
        [JsConstruct(3)]
        public string Group
        {
            get { return group; }
        }
        /// <summary>
        /// 获取函数的描述
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        /// <summary>
        /// 返回值是否动态（因为IFN这样的函数返回值是动态）
        /// </summary>
        /// <value> 返回值是否动态 </value>
        public virtual bool IsDynamicResult => false;

        /// <summary>
        /// 获取函数的参数个数
        /// </summary>
        /// <returns> 函数的参数 </returns>
        public int ParameterCount
        {
            get { return parameters.size(); }
        }

        /// <summary>
        /// 是否有多个不定数量的参数
        /// </summary>
        /// <returns> 是否动态参数个数 </returns>
        public bool IsInfiniteParameter
        {
            get { return isinfiniteParam; }
            set
            {
                isinfiniteParam = value;
            }
        }
        /// <summary>
        /// 是否不推荐的函数
        /// </summary>
        /// <returns> 是否不推荐的函数 </returns>
        public bool IsDeprecated
        {
            get { return isdeprecated; }
            set 
            { 
                isdeprecated = value;
            }
        }

        /// <summary>
        /// 是否是独立赋值函数
        /// </summary>
        /// <value> 是否独立赋值 </value>
        public virtual bool IsAssign()
        {
            return false;
        }

        /// <summary>
        /// 获取函数的语法
        /// </summary>
        /// <returns> 函数语法 </returns>
        public string Syntax
        {
            get { return getFunctionFormat(false); }
        }

        /// <summary>
        /// 获取函数的语法描述
        /// </summary>
        /// <returns> 函数语法描述 </returns>
        public string SyntaxDescription
        {
            get { return getFunctionFormat(true); }
        }
        /// <summary>
        /// 增加一个参数项定义
        /// </summary>
        /// <param name="name">        参数项名称 </param>
        /// <param name="title">       参数项标题 </param>
        /// <param name="type">        参数项数据类型 </param>
        public void appendParameter(string name, string title, int type)
        {
            // Parameters added this way are required and non-reference.
            appendParameter(name, title, type, false, false, null);
        }

        /// <summary>
        /// 增加一个参数项定义
        /// </summary>
        /// <param name="name">        参数项名称 </param>
        /// <param name="title">       参数项标题 </param>
        /// <param name="type">        参数项数据类型 </param>
        /// <param name="canOmit">     参数是否可以省略 </param>
        /// <param name="isSign">      参数是否引用标志 </param>
        /// <param name="defaultValue"> 默认值 </param>
        public void appendParameter(string name, string title, int type, bool canOmit, bool isSign, string defaultValue)
        {
            // defaultValue is accepted but not stored on the Parameter.
            Parameter p = new Parameter();
            p.name = name;
            p.title = title;
            p.dataType = type;
            p.canOmit = canOmit;
            p.isSign = isSign;
            parameters.append(p);
        }

        /// <summary>
        /// 获得参数项定义
        /// </summary>
        /// <param name="index">       参数项序号 </param>
        /// <returns> 序号的参数项定义。实际上就是返回参数项只读数组_parameters[index]的值 </returns>
        public Parameter getParameter(int index)
        {
            return parameters.get_Renamed(index);
        }

        /// <summary>
        /// 判断结果的数据类型。
        /// </summary>
        /// <param name="parameters">  参数的节点列表 </param>
        /// <returns> 返回该函数返回值的数据类型 </returns>
        public virtual int judgeResultType(NodeList parameters)
        {
            return AbstractData.UNKNOWN;
        }

        /// <summary>
        /// 执行该函数。
        /// </summary>
        /// <param name="context">     执行环境 </param>
        /// <param name="parameters">  参数明细节点列表 </param>
        /// <returns> 执行结果 </returns>
        public virtual AbstractData callFunction(ExprExecContext context, NodeList parameters)
        {
            return ErrorData.ERROR;
        }

        /// <summary>
        /// 格式化显示的语法
        /// </summary>
        /// <param name="isTitleFormat">  使用函数标题 </param>
        /// <returns> 格式化后的语法字符串 </returns>
        private string getFunctionFormat(bool isTitleFormat)
        {
            StringBuilder msg = new StringBuilder();
            msg.Length = 0;//先清空
            if (!isTitleFormat)
            {
                msg.Append(name);
            }
            else
            {
                msg.Append(title);
            }
            msg.Append('(');
            // Optional parameters put the comma inside the bracket, for example "F(A[,B])".
            for (int i = 0; i < parameters.size(); i++)
            {
                if (parameters.get_Renamed(i).canOmit)
                {
                    msg.Append('[');
                }
                if (i != 0)
                {
                    msg.Append(',');
                }
                if (!isTitleFormat)
                {
                    msg.Append(parameters.get_Renamed(i).name);
                }
                else
                {
                    msg.Append(parameters.get_Renamed(i).title);
                }
                if (parameters.get_Renamed(i).canOmit)
                {
                    msg.Append(']');
                }
            }

            // A variable-length list adds "[,...]" after the declared parameters.
            if (isinfiniteParam)
            {
                msg.Append("[,...]");
            }

            msg.Append(')');
            return msg.ToString();
        }

        /// <summary>
        /// 是否可以转换到SQL
        /// </summary>
        /// <returns> 是否</returns>
        public virtual bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return false;
        }

        /// <summary>
        /// 是否可以转换到javascript
        /// </summary>
        /// <returns> 是否</returns>
        public virtual bool canConvertToJS(NodeList parameters)
        {
            return false;
        }

        /// <summary>
        /// 是否可以转换成介面JS
        /// </summary>
        /// <returns> 是否</returns>
        public virtual bool canConvertToInterfaceJS(NodeList parameters)
        {
            return false;
        }

        /// <summary>
        /// 生成对应的SQL,处理空格参与运算问题
        /// </summary>
        /// <param name="databaseType">数据库类型</param>
        /// <param name="sqlBuffer">sql编辑</param>
        /// <param name="useNvlCalc">运算空格参与运算</param>
        /// <param name="isAssign">附加参数</param>
        /// <param name="parameters">函数参数列表</param>
        public virtual void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {

        }

        public virtual void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {

        }
        /// <summary>
        /// The flag passed to JsConstruct marks this as the first constructor argument of the
        /// emitted JS object; subclasses override it with their own type name.
        /// </summary>
        [JsConstruct(0, ParamType.Name, true)]
        public virtual string JsType
        {
            get { return "FormulaFunction"; }
        }

        public void GenerateJavaScriptObj(StringBuilder objStringBuilder, string varName,
            List<ConstructParamValue> constructParams, JsObjNameGenerator objName)
        {
            ConvertToJs.GenerateJavaScriptObj(this, objStringBuilder, varName, constructParams, objName);
        }
    }
}
