/*
 * Wraps one fixed AbstractData value as an expression node and renders it in each output form the
 * node tree supports: evaluation, a readable description, a Java assignment statement and an SQL
 * literal. Evaluation hands back the wrapped object itself, so the static instances declared above
 * are shared by reference wherever they are used. The static WriteSQLConstValue is also called by
 * VariableDataNode, so its per-type SQL rules apply to variable values too. canConvertToSQL
 * accepts the types that WriteSQLConstValue writes, with DATETIME accepted only for Oracle in
 * both.
 */
using System;
using System.Text;
using System.IO;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.token;
using com.miletra.expression.tosql;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.nodes {
	/// <summary>
	/// 表示一个静态值，如数值、字符串常量等。
	/// 所有对象为只读，可以使用静态对象或在多个表达式对象之间共享。
	/// </summary>
	public class StaticDataNode : Node  {
		#region 几个可公用访问对象
		/// <summary> 逻辑“真”的静态数据节点</summary>
        public static readonly StaticDataNode BOOL_TRUE = new StaticDataNode(Token.Empty, BoolData.TRUE);
        /// <summary> 逻辑“空”字符串类的静态数据节点</summary>
        public static readonly StaticDataNode NULL_STRING = new StaticDataNode(Token.Empty, StringData.NULL);

        /// <summary>SUM</summary>
        public static readonly StaticDataNode StatNodeSum = new StaticDataNode(Token.Empty, new StringData("SUM"));
        /// <summary>COUNT</summary>
        public static readonly StaticDataNode StatNodeCount = new StaticDataNode(Token.Empty, new StringData("COUNT"));
        /// <summary>MAX</summary>
        public static readonly StaticDataNode StatNodeMax = new StaticDataNode(Token.Empty, new StringData("MAX"));
        /// <summary>MIN</summary>
        public static readonly StaticDataNode StatNodeMin = new StaticDataNode(Token.Empty, new StringData("MIN"));		
		#endregion

		/// <summary>判断解析情况，静态的值</summary>
		public AbstractData staticValue; 

		/// <summary>表达式节点：静态值</summary>
        /// <param name="token">节点对应的词</param>
        /// <param name="staticValue">节点对应的静态的数据</param>
        public StaticDataNode(Token token, AbstractData staticValue)
            : base(token) {
                // The value is held by reference, and WildcardCoordNode later replaces this field
                // through its setter.
                this.staticValue = staticValue;
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType {
            get => "StaticDataNode";
        }

        [JsConstruct(2)]
        public string Value {
            get => staticValue.AsString;
        }

        [JsConstruct(3)]
        public int StaticType {
            get => GetResultType();
        }

        /// <summary>
        /// 获取节点输出结果的数据类型，支持智能类型。
        /// <para>如果类型依赖于变量和使用环境，可返回智能类型{@link DataType#SmartType}。
        /// </para>
        /// </summary>
        public override int GetResultType() {
            // The type comes straight from the wrapped value's dataType field, so StaticType
            // reports the same number.
            return this.staticValue.dataType;
        }

        /// <summary>
        /// 静态值
        /// </summary>
        public AbstractData StaticData {
            get => staticValue;
        }

        /// <summary>
        /// 获取节点输出的结果数据。
        /// </summary>
        public override AbstractData GetResult(ExprExecContext expExecContext) {
                // The context is not consulted; every call returns the same AbstractData instance
                // the node holds.
                return staticValue;
        }

        public override string GetDescription(object getAider) {
            // Strings are wrapped in double quotes and DATE or DATETIME values in single quotes,
            // while other types appear as their AsString text. For example, the string abc is
            // described as "abc" with the quotes included.
            string consStr = staticValue.AsString;
            if (staticValue.dataType == DataType.STRING) {        //字符串
                consStr = '"' + consStr + '"';
            } else if (staticValue.dataType == DataType.DATE || staticValue.dataType == DataType.DATETIME) {            //按日期表示的内容
                consStr = "'" + consStr + "'";
            }
            return consStr;
        }

        public override void generateJavaCode(StreamWriter writer, string resultID, bool isAssign) {
             bool isStringType = ( staticValue.dataType == DataType.STRING );
             // Writes a statement pair for the slot named by resultID: the value goes into
             // v<resultID> and false into the null flag n<resultID>. For resultID 3 and the string
             // abc the output is v3 = "abc"; n3 = false; followed by a newline. Only STRING values
             // are quoted.
             writer.Write("v" + resultID + " = ");
             if (isStringType) {
                  writer.Write("\"");
             }
             writer.Write(staticValue.AsString);
             if (isStringType) {
                  writer.Write("\"");
             }
             writer.Write("; " + "n" + resultID + " = false;\n" );
        }

        public override bool canConvertToSQL(int databaseType) {
            // A DATETIME constant is accepted only for Oracle, the one database for which
            // WriteSQLConstValue writes a DATETIME literal instead of throwing, and any type not
            // listed here is refused.
            switch (staticValue.dataType) {
                case DataType.BOOL:
                case DataType.INT:
                case DataType.FLOAT:
                case DataType.STRING:
                case DataType.DATE:
                case DataType.CURRENCY:
                    return true;
                case DataType.DATETIME:
                    return(
                        databaseType == DatabaseType.dtOracle   //目前仅支持Oracle列常
                    );
                default:
                    return false;
            }
        }

        public override bool canConvertToJS() {
            // Only INT, FLOAT and STRING constants can be emitted for JavaScript; BOOL, DATE,
            // DATETIME and CURRENCY are refused.
            switch (this.staticValue.dataType) {
                case DataType.FLOAT:
                case DataType.STRING:
                case DataType.INT:
                    return true;
                default:
                    return false;
            }
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign) {
            WriteSQLConstValue(databaseType, sqlBuffer, this.staticValue);
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull) {
            // Nullness is already known, so the SQL null test is a constant condition. A null
            // value writes (1=1) and any other value writes (1=0), through the BOOL branch below.
            WriteSQLConstValue(databaseType, sqlBuffer, this.staticValue.isNull ? BoolData.TRUE : BoolData.FALSE);
        }

        public static void WriteSQLConstValue(int databaseType, StringBuilder sqlBuffer, AbstractData data) {
            // Each case appends only to sqlBuffer, and every unsupported combination throws before
            // anything is appended.
            switch (data.dataType) {
                case DataType.INT:
                case DataType.FLOAT:
                    if (data.isNull) {
                        sqlBuffer.Append('0');  //数值空当作0值处理
                    } else {
                        DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                    }
                    break;
                case DataType.BOOL:	//逻辑量要特殊处理一下
                    // BOOL becomes a condition rather than a value: true writes (1=1) and false
                    // writes (1=0), so the result can stand in a WHERE clause or be joined by
                    // And's SQL.
                    sqlBuffer.Append(data.AsBool ? "(1=1)" : "(1=0)");
                    break;
                case DataType.STRING:
                    sqlBuffer.Append('\'');
                    DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                    sqlBuffer.Append('\'');
                    break;
                case DataType.DATE:
                    // The date text is passed to each database's own conversion: DB2 gets
                    // DATE('...'), Oracle gets TO_DATE('...', 'YYYY-MM-DD'), and SQL Server and
                    // MySQL get CAST('...' AS DATE). The Oracle format means the AsString text
                    // must be laid out year-month-day, and any other database throws
                    // InvalidOperationException.
                    switch (databaseType) {
                        case DatabaseType.DB2:
                            sqlBuffer.Append("DATE('");
                            DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                            sqlBuffer.Append("')");
                            break;
                        case DatabaseType.dtOracle:
                            sqlBuffer.Append("TO_DATE('");
                            DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                            sqlBuffer.Append("', 'YYYY-MM-DD')");
                            break;
                        case DatabaseType.SQLServer:
                        case DatabaseType.MySQL:
                            sqlBuffer.Append("CAST('");
                            DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                            sqlBuffer.Append("' AS DATE)");
                            break;
                        default:
                            throw new InvalidOperationException("常量类型不能转换成SQL");
                    }
                    break;
                case DataType.DATETIME:
                    // Only Oracle gets a DATETIME literal, parsed with the 24-hour pattern
                    // YYYY-MM-DD HH24:MI:SS.
                    if (databaseType == DatabaseType.dtOracle) {
                        sqlBuffer.Append("TO_DATE('");
                        DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                        sqlBuffer.Append("', 'YYYY-MM-DD HH24:MI:SS')");
                    } else {
                        throw new NotSupportedException("针对DateTime类型暂时不支持Oracle之外的其它数据库");
                    }
                    break;
                case DataType.CURRENCY:
                    if (data.isNull) {
                        sqlBuffer.Append('0');  //数值空当作0值处理
                    } else {
                        DatabaseType.appendSQLString(databaseType, sqlBuffer, data.AsString);
                    }
                    break;
                default:
                    throw new InvalidOperationException("常量类型不能转换成SQL");
            }
        }

    }
}
