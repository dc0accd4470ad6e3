/*
 * Reads and writes one variable by name in the execution context's global variable set. The name,
 * data type and read-only flag are captured once from a Variable at construction. Each evaluation
 * looks the name up again, so it sees the current value. Assignment refuses read-only variables
 * and uses findOrCreate, so writing may create the variable. It can also emit code text that reads
 * or writes the variable through a variableManager lookup.
 */
using System;
using System.IO;

using CaltaFen.JavaLib.Util;
using com.miletra.expression.token;
using com.miletra.expression.executors;
using com.miletra.expression.functions;
using com.miletra.expression.query;
using com.miletra.expression.var;
using com.miletra.expression.data;

namespace com.miletra.expression.nodes{
	/**
	 * 对表达式中的变量赋值的变量
	 * @version 5.0.3<br>
	 */
	public class VariableDataNodeContext: DynamicDataNode{
		/** 变量是否可赋值*/
		private Boolean isReadOnly;
		/** 变量的数据类型*/
		private int varDataType;
		/** 变量的名称*/
		private string varName;
		
		/**
		 * 创建变量的定义
		 * @param variable  变量定义
		 * @since 5.0.6
		 */
		public VariableDataNodeContext(Variable variable){
			// These are snapshots. Later changes to the source Variable's type or read-only flag
			// are not seen by this node.
			varName = variable.VarName;
			varDataType = variable.VarValue.dataType;
			isReadOnly = variable.IsReadOnly;
		}
		
		public override int GetResultType(){
			return varDataType;
		}

		/**
		 * @inheritDoc
		 */
		public override AbstractData GetResult(ExprExecContext expExecContext){
			Variable variable = expExecContext.GlobalContext.Variables.find(varName);
			// A missing variable yields a null value of the captured type instead of an error.
			if(variable==null){
				return AbstractData.getNullValue(varDataType);
			}
			return variable.VarValue;
		}
		
		/**
		 * @inheritDoc
		 */
		public override Boolean assignTest(){
			// OperatorNode.calcAssignTest throws when this returns false.
			return !isReadOnly;
		}


		public override void assignData(ExprExecContext context, AbstractData newValue){
			// Checked before any lookup, so a read-only variable is never created or touched.
			if(isReadOnly) {
				throw new ExpressionException("只读变量【"+varName+"】不允许赋值");
			}
			// Unlike GetResult's find, this may create the variable. Null from it is reported as
			// an error.
			Variable variable = context.GlobalContext.Variables.findOrCreate(varName);
			if(variable==null) {
				throw new ExpressionException("找不到赋值变量【"+varName+"】");
			}
			variable.VarValue = newValue;
		}

		override public string GetDescription(Object getAider){
			return "【"+varName+"】";
		}

        public override void generateJavaCode(StreamWriter writer, string resultID, Boolean isAssign)
        {
            // With name X and ID 7, read mode emits "v7 = variable.getVarValue().<reader>(); n7 =
            // variable.getVarValue().isNull;".
            writer.Write("Variable variable = variableManager.find(\"");
            writer.Write(varName);
            writer.Write("\");\n");
            if (!isAssign) {
                writer.Write("v");
                writer.Write(resultID);
                writer.Write(" = variable.getVarValue().");
                writer.Write(DataTypes.getRawTypeReadMethod(varDataType));
                writer.Write("(); ");
                writer.Write("n");
                writer.Write(resultID);
                writer.Write(" = variable.getVarValue().isNull;\n");
            } else {
                // In write mode, resultID is the right operand's ID passed by OperatorNode. Its v
                // and n values are wrapped into an AbstractData, or into a typed null when n is
                // set, and then written.
                writer.Write("AbstractData ar");
                writer.Write(resultID);
                writer.Write(";\n");

                writer.Write("if (n");
                writer.Write(resultID);
                writer.Write(") \n");
                writer.Write("ar");
                writer.Write(resultID);
                writer.Write(" = AbstractData.getNullValue(");
                writer.Write(varDataType);
                writer.Write(");\n");
                writer.Write("else\n");
                
                writer.Write("ar");
                writer.Write(resultID);
                writer.Write(" = AbstractData.valueOf(");
                writer.Write("v");
                writer.Write(resultID);
                writer.Write(");\n");
                
                writer.Write("variable.writeData(ar");
                writer.Write(resultID);
                writer.Write(");\n");
            }
        }
	}
}
