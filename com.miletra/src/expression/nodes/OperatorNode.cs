/*
 * Represents a binary operator applied to two child nodes, delegating all typing and computation
 * to its Operator. setOperand attaches both operands and merges their tokens into this node's
 * token; it must be called before evaluation or description. An assignment operator with an
 * Assignable left operand stores the right operand's value and yields VOID. The second GetResult
 * overload also tracks the largest absolute numeric leaf value, shared by ref through nested
 * OperatorNodes, and passes it to comparison operators. Code text, SQL and JS generation combine
 * the operator's capabilities with the operands'. releaseParsingInfo drops the token and swaps
 * dynamic operands for their running agents.
 */
using System;
using System.Text;
using System.IO;

using CaltaFen.JavaLib.Util;
using com.miletra.expression.token;
using com.miletra.expression.common;
using com.miletra.expression.executors;
using com.miletra.expression.operators;
using com.miletra.expression.functions;
using com.miletra.expression.data;

namespace com.miletra.expression.nodes
{
    /*
     * 表示操作符结点(二元运算符)
     * 
     * 二元运算符结点拥有两个子结点，子结点可能是二元运算符结点也可能是单元运算符结点
     * 它最多拥有两个孩子
    */
    public class OperatorNode : Node
    {
        /**
         * 操作符
         */
        internal Operator _operator = null;

        /*
         * 构造指定token和操作符的二元运算符结点，不设置操作数
         * @param token 结点的token
         * @param operator 该结点的操作符
        */
        public OperatorNode(Token token, Operator opr)
            : base(token)
        {
            // Only the operator is set here. Both operands stay null until setOperand is called.
            _operator = opr;
        }

        /*
         * 获空操作符
         * @return 该结点的操作符
        */
         [JsConstruct(2)]
        public Operator Operator
        {
            get{
                return _operator;
            }
        }

        /*
         * 获空操作数1
         * @return 操作数1
        */
        private Node operand1 = null;

        [JsConstruct(3)]
        public Node Operand1
        {
            get
            {
                return operand1;
            }
        }

        /*
         * 获空操作数2
         * @return 操作数2
        */
        private Node operand2 = null;

        [JsConstruct(4)]
        public Node Operand2
        {
            get
            {
                return operand2;
            }
        }

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType
        {
            get { return "OperatorNode"; }
        }
        override public string GetDescription(Object getAider)
        {
            string result = "";
            // Only operands the operator requires are described. For "a op b" the text is the left
            // description, the title padded with spaces, then the right description.
            if (Operator.needPrevOperand())
            {
                result += operand1.GetDescription(getAider);
            }
            result += " " + Operator.Title + " ";
            if (Operator.needSuccOperand())
            {
                result += operand2.GetDescription(getAider);
            }
            return result;
        }

        override public int GetResultType()
        {
            // Both operands must be set for a valid type, even for an operator that needs only one
            // of them.
            if (operand1 == null || operand2 == null)
            {
                return DataTypes.DATATYPE_ERROR;
            }
            return _operator.getResultType(operand1.GetResultType(), operand2.GetResultType());
        }

        /*
         * 读取结点的孩子结点个数
         * @return 结点的孩子结点的个数
        */
        public override int ChildCount
        {
            get
            {
                return 2;
            }
        }

        /*
         * 读取结点指定索引处的孩子结点
         * @param index 索引
         * @return 结点指定索引处的孩子结点
        */
        public override Node GetChild(int index)
        {
            // Index 0 is the left operand and 1 the right. Any other index returns null instead of
            // throwing.
            switch (index)
            {
                case 1:
                    return operand2;
                case 0:
                    return operand1;
                default:
                    return null;
            }
        }

        /*
         * 设置该结点的两个操作数
         * @param operand1 操作数1
         * @param operand2 操作数2
        */
        public void setOperand(Node operand1, Node operand2)
        {
            // Both operands must be non-null, because their tokens are merged into this node's
            // token right after assignment.
            this.operand1 = operand1;
            this.operand2 = operand2;
            //Token的合并
            _token.union(operand1.Token);
            _token.union(operand2.Token);
        }

        /*
         * 计算结点的值
         * @return 计算计算结果
        */
        override public AbstractData GetResult(ExprExecContext context)
        {
            AbstractData result;
            // Assignment happens only when the operator is an assignment and the left side is
            // Assignable. An assignment operator over a non-Assignable left side falls through to
            // getResult.
            if (_operator.isAssign() && operand1 is Assignable)
            {
                ((Assignable)operand1).assignData(context, operand2.GetResult(context));
                // The right operand is evaluated and stored before this point. The assignment
                // itself produces no value.
                result = VoidData.VOID;
            }
            else
            {
                // The left operand is evaluated before the right one.
                result = _operator.getResult(operand1.GetResult(context), operand2.GetResult(context));
            }
            return result;
        }

        /**
         * 计算结点的值 - 使用数值精度正确的方式，返回比较单元格间的相对精度
         * @param context 表达式执行上下文
         * @param maxOperand 本单元格中最大的数据幅度
         * @return 计算结果
         */
        public virtual AbstractData GetResult(ExprExecContext context, ref double maxOperand) {
            // maxOperand is the largest absolute INT, FLOAT or DECIMAL leaf value seen so far. It
            // is shared through nested OperatorNodes so one maximum covers the whole tree. For
            // (1000 - 3) > 5, starting from 0, the leaves give 1000, and the comparison receives
            // 1000.
            AbstractData result;
            if (_operator.isAssign() && operand1 is Assignable) {
                AbstractData operandValue = operand2.GetResult(context);
                // The assigned value widens the maximum only if it is numeric.
                if (operandValue.dataType == DataTypes.DATATYPE_INT || operandValue.dataType == DataTypes.DATATYPE_FLOAT || operandValue.dataType == DataTypes.DATATYPE_DECIMAL)
                {
                    double absValue = Math.Abs(operandValue.AsFloat);
                    if (absValue > maxOperand) {
                        maxOperand = absValue;
                    }
                }
                ((Assignable)operand1).assignData(context, operandValue);
                result = VoidData.VOID;
            } else {
                // 递归直接调用，避免了转型开销
                AbstractData data1, data2;
                // A nested OperatorNode updates maxOperand from its own leaves. Its combined
                // result is not itself recorded here; a SequentialOperatorNode records its running
                // results instead.
                if(operand1 is OperatorNode) {
                    data1 = ((OperatorNode)operand1).GetResult(context, ref maxOperand);
                } else {
                    data1 = operand1.GetResult(context);
                    if (data1.dataType == DataTypes.DATATYPE_INT
                        || data1.dataType == DataTypes.DATATYPE_FLOAT
                        || data1.dataType == DataTypes.DATATYPE_DECIMAL)
                    {
                        double absValue = Math.Abs(data1.AsFloat);
                        if (absValue > maxOperand) {
                            maxOperand = absValue;
                        }
                    }
                }
                // By the time the operator runs, maxOperand includes leaves from both sides.
                if(operand2 is OperatorNode) {
                    data2 = ((OperatorNode)operand2).GetResult(context, ref maxOperand);
                } else {
                    data2 = operand2.GetResult(context);
                    if (data2.dataType == DataTypes.DATATYPE_INT
                        || data2.dataType == DataTypes.DATATYPE_FLOAT
                        || data2.dataType == DataTypes.DATATYPE_DECIMAL)
                    {
                        double absValue = Math.Abs(data2.AsFloat);
                        if (absValue > maxOperand) {
                            maxOperand = absValue;
                        }
                    }
                }
                // Only comparisons consume the accumulated range. Other operators ignore it.
                if (!(_operator is CompareOperator)) {
                    result = _operator.getResult(data1, data2);
                } else {
                    result = ((CompareOperator)_operator).getResult(data1, data2, maxOperand);
                }
            }
            return result;
        }

        public bool calcAssignTest() {
        	// Returns false for non-assignments. For an assignment it throws if the target is not
        	// Assignable or reports itself read-only, so true means the write is allowed.
        	if(!_operator.isAssign()) {
                return false;
            }
            if(!(operand1 is Assignable)) {
                throw new ExpressionException(operand1.Token, "不允许赋值");
            }
            if(!((Assignable)operand1).assignTest()) {
                throw new ExpressionException(operand1.Token, "是只读数据");
            }
            return true;
        }

        public int CalcWriteUID
        {
            get
            {
                // The result is 0 unless this is an assignment into an Assignable, in which case
                // it is the target's WriteUID.
                if (!this._operator.isAssign() || !(this.operand1 is Assignable))
                {
                    return 0;
                }
                return ((Assignable)this.operand1).WriteUID;
            }
        }

        /**
         * 清除解析信息，以使得表达式的结构不能改变
         *
         * @since 5.0.7
         */
        public override void releaseParsingInfo() {
            // Each operand is released first and then, if it is a DynamicDataNode, replaced by its
            // running agent. With the token cleared, setOperand can no longer merge tokens.
            _token = null;
            operand1.releaseParsingInfo();
            if(operand1 is DynamicDataNode) {
                operand1 = ((DynamicDataNode)operand1).getRunningAgent();
            }
            operand2.releaseParsingInfo();
            if(operand2 is DynamicDataNode) {
                operand2 = ((DynamicDataNode)operand2).getRunningAgent();
            }
        }
		
        public override void generateJavaCode(StreamWriter writer, string resultID, Boolean isAssign){
            // Emits code text in which each operand node ID has a value variable "v<ID>" and a
            // null flag "n<ID>". For assignment, the right operand's code writes into its own ID,
            // and the target is then generated with isAssign true and that same ID, so the target
            // reads v and n of the right operand.
            if (_operator.isAssign() && operand1 is Assignable) {
                writer.Write("bool  v");
                writer.Write(operand2.ID);
                writer.Write(";");
                writer.Write("bool  n");
                writer.Write(operand2.ID);
                writer.Write(";\n");
                
                operand2.generateJavaCode(writer, operand2.ID, isAssign);
                
                operand1.generateJavaCode(writer, operand2.ID, true);
            } else {
                // Declarations and code are emitted only for operands the operator needs.
                if(_operator.needPrevOperand()) {
                    writer.Write("bool  v");
                    writer.Write(operand1.ID);
                    writer.Write(";");
                    writer.Write("bool  n");
                    writer.Write(operand1.ID);
                    writer.Write(";\n");

                    operand1.generateJavaCode(writer, operand1.ID, isAssign);
                }
                if(_operator.needSuccOperand()) {
                    writer.Write("bool  v");
                    writer.Write(operand2.ID);
                    writer.Write(";");
                    writer.Write("bool  n");
                    writer.Write(operand2.ID);
                    writer.Write(";\n");

                    operand2.generateJavaCode(writer, operand2.ID, isAssign);
                }
                // The null flag combines the operand flags with JavaIsNullSign. With IDs 3 and 4,
                // result R and a comparison, this gives "nR = n3 && n4;".
                writer.Write("n");
                writer.Write(resultID);
                writer.Write(" = ");
				if(_operator.needPrevOperand()) {
                    writer.Write("n");
                    writer.Write(operand1.ID);
                    writer.Write(" ");
                }
				writer.Write(_operator.JavaIsNullSign);
				if(_operator.needSuccOperand()) {
					writer.Write(" ");
                    writer.Write("n");
                    writer.Write(operand2.ID);
				}
                writer.Write(";\n");
                
                // When not null, the value is computed with JavaSign, for example "vR = v3 > v4;".
                writer.Write("if (!n");
                writer.Write(resultID);
                writer.Write(") {\n");
                writer.Write("v");
                writer.Write(resultID);
                writer.Write(" = ");
				if(_operator.needPrevOperand()) {
                    writer.Write("v");
                    writer.Write(operand1.ID);
                    writer.Write(" ");
                }
				writer.Write(_operator.JavaSign);
				if(_operator.needSuccOperand()) {
					writer.Write(" ");
                    writer.Write("v");
                    writer.Write(operand2.ID);
				}
                writer.Write(";\n");
                writer.Write("} else {\n");
                writer.Write("v");
                writer.Write(resultID);
                writer.Write(" = ");
                // When null, the value gets the raw default for this node's result type.
                writer.Write(DataTypes.getRawDefault(GetResultType()));
                writer.Write(";\n");
                writer.Write("}\n");
            }
        }

        public override Boolean canConvertToSQL(int databaseType) {
            // SQL conversion requires the operator and both operands to support it; JS conversion
            // below is the same.
            return _operator.canConvertToSQL(databaseType) && operand1.canConvertToSQL(databaseType) && operand2.canConvertToSQL(databaseType);
        }

        public override Boolean canConvertToJS() {
            return _operator.canConvertToJS() && operand1.canConvertToJS() && operand2.canConvertToJS();
        }
        
		public override Boolean canConvertToInterfaceJS() {
		    // Unlike SQL and JS, interface JS needs only one of the operator or either operand to
		    // support it.
		    return _operator.canConvertToInterfaceJS() || operand1.canConvertToInterfaceJS() || operand2.canConvertToInterfaceJS();
		}

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, Boolean useNvlCalc, Boolean isAssign){
            // The operator writes the whole expression, receiving both operand nodes.
            _operator.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign, operand1, operand2);
        }

        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, Boolean fixNvlCalcNull){
            _operator.generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull, operand1, operand2);
        }
    }
}
