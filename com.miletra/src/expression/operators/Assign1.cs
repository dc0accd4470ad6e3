/*
 * Defines the = form of assignment. Its typing and behaviour match Assign except for the sign and
 * the JavaScript type name, and the value is stored by the assignable node, never by getResult.
 */
using System;
using com.miletra.expression.data;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators {
    /// <summary>
    /// 等号运算符。
    /// </summary>
    public sealed class Assign1 : Operator {
        public Assign1() {
            sign = "=";
            title = "赋值";
            // Shares priority 30 with Assign, below And at 41.
            priority = 30;
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType {
            get => "Assign1";
        }

        public override bool isAssign() {
            return true;
        }

        public override int getResultType(int data1Type, int data2Type) {
            // data2 is the value and data1 the target; a convertible pair gives VOID, because
            // assignment yields no value, and any other pair gives NOTSUPPORT.
            if (AbstractData.canConvert(data2Type, data1Type)) {
                return DataType.VOID;
            } else {
                return DataType.NOTSUPPORT;
            }
        }

        public override AbstractData getResult(AbstractData data1, AbstractData data2) {
            // Even valid operands end in DataTypeError, so evaluation must route assignment to the
            // node's assignData instead of calling this.
            if (data1 == null || data2 == null) {
                throw new ArgumentException("赋值的两个操作数都不能为空");
            }
            //赋值应当由节点进行，这里不进行任何处理
            throw new DataTypeError("赋值操作不能直接调用");
        }

        public override bool canConvertToSQL(int databaseType) {
            return false;   //赋值不支持SQL转换
        }

        public override bool canConvertToJS() {
            return true;
        }

        public override void generateSQLExpression(int databaseType, System.Text.StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, com.miletra.expression.nodes.Node operand1, com.miletra.expression.nodes.Node operand2) {
            throw new NotSupportedException("暂不提供对“赋值”运算符的SQL转换支持。");
        }

        public override void generateSQLIsNull(int databaseType, System.Text.StringBuilder sqlBuffer, bool fixNvlCalcNull, com.miletra.expression.nodes.Node operand1, com.miletra.expression.nodes.Node operand2) {
            throw new NotSupportedException("暂不提供对“赋值”运算符的SQL转换支持。");
        }
    }
}
