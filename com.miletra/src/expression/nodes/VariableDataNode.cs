/*
 * Binds a Variable into the expression tree and reads it live: the type, the result and the
 * JavaScript properties all go through the variable's current VarValue, so a later change is seen
 * on the next read. The variable's read-only flag decides several things at once. Writable
 * variables can be assigned and count as dynamic data. Only read-only variables may be converted
 * to SQL, where their current value is written as a constant through
 * StaticDataNode.WriteSQLConstValue.
 */
using System.Text;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.token;
using com.miletra.expression.@var;
using com.miletra.expression.tosql;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.nodes {
    /// <summary>
    /// 动态变量节点
    /// </summary>
    public  class VariableDataNode : DynamicDataNode  {
        protected Variable _variable;

        public string VarCode {
            get => this._variable.VarName;
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType {
            get => "VariableDataNode";
        }

        [JsConstruct( 2 )]
        public int VarType {
            get => _variable.VarValue.dataType;
        }

        [JsConstruct( 3 )]
        public string VarValue {
            get => _variable.VarValue.AsString ;
        }

        /// <summary>
        /// 动态变量节点
        /// </summary>
        /// <param name="variable">绑定的变量</param>
        public VariableDataNode( Variable variable ) {
            _variable = variable;
        }

        /// <summary>
        /// 获取节点输出结果的数据类型，支持智能类型。
        /// <para>如果类型依赖于变量和使用环境，可返回智能类型{@link DataType#SmartType}。
        /// </para>
        /// </summary>
        public override int GetResultType() {
            return _variable.VarValue.dataType;
        }
        
        /// <summary>
        /// 获取节点输出的结果数据。
        /// </summary>
        public override AbstractData GetResult(ExprExecContext expExecContext) {
            // The value is fetched from the variable at each call, so the execution context is not
            // needed.
            return _variable.VarValue;
        }

        /// <summary> 判断是否是可以赋值的节点 </summary>
        public override bool assignTest() {
            return !_variable.IsReadOnly;
        }

        public override bool ContainsDynamicData {
            get => !_variable.IsReadOnly;
        }

        /// <summary> 对一个支持赋值的节点赋值 </summary>
        public override void assignData(ExprExecContext context, AbstractData newValue) {
            // Checked again here, not only in assignTest, so a direct call on a read-only variable
            // throws an ExpressionException naming it, and nothing is written.
            if (_variable.IsReadOnly) {
                throw new ExpressionException("只读变量【" + _variable.VarName + "】不允许赋值");
            }
            // Every node bound to the same Variable object sees the new value on its next read.
            _variable.VarValue = newValue;
        }
		
        public override string GetDescription(object getAider) {
            // The description uses the variable's title, not its name, wrapped in 【 】.
            return '【' + _variable.VarTitle + '】';
        }		
		
        public override bool canConvertToSQL(int databaseType) {
            // SQL holds the value read at generation time, and a writable variable could change
            // after the SQL is built.
            if(!_variable.IsReadOnly){//可变的变量不进行SQL转换
                return false;
            }
            switch (_variable.VarValue.dataType) {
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
            // Unlike StaticDataNode, this node accepts JavaScript conversion for every value type
            // and for writable variables.
            return true;
        }

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign) {
            StaticDataNode.WriteSQLConstValue(databaseType, sqlBuffer, _variable.VarValue);
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull) {
            // The null test is fixed when the SQL is generated: (1=1) if the variable is null at
            // that moment, (1=0) otherwise.
            StaticDataNode.WriteSQLConstValue(databaseType, sqlBuffer, _variable.VarValue.isNull ? BoolData.TRUE : BoolData.FALSE);
        }
    }
}
