/*
 * Evaluates a chain of one sequential operator, such as a & b & c & d, as a flat node rather than
 * a nested tree. Operand1 holds the leftmost term, the middle terms sit in _sequentialNodes in the
 * order they were added, and Operand2 holds the last term. Evaluation folds left in that order, so
 * with a, [b, c], d the result is ((a op b) op c) op d. Child indexing puts the two base operands
 * first and the middle terms after them. The ranged overload records the first value and each
 * running partial result as the magnitude.
 */
using System;
using System.Collections.Generic;
using System.IO;

using CaltaFen.JavaLib.Util;
using com.miletra.expression.executors;
using com.miletra.expression.operators;
using com.miletra.expression.data;

namespace com.miletra.expression.nodes{
    /*
    * 连加结点
    * 
    * 其结构类似于二叉树的结构
    * 　　初始化时，像原来树一样做，可以认为有如下的关系
    *        　　                  结点1
    *                              /  \
    *                             /    孩子结点
    *                           结点2             
    *                           /   \  孩子结点
    *                          /     \
    *                        结点3    孩子结点
    *   结点3的两个孩子分别是 “结点2”和“孩子结点”，表现形式是 < Operand1, Operand2>, 
    *   但是这里的孩子结点也是结点，所以问题就来了：如何区别一个结点中有很多孩子结点？
    *   于是对它们进行一个简易的操作，简易的来说，就是最左边的（在层中的），以Operand1和Operand2的形式存放，不走循环
    *   剩下的结点用sequentialNodes这个动态数组，进行addSequentialNode来存放；
    *   如果以“子表达式”的方式来理解的话，比如 1 + 1 + 2 + 3，这里认为（1 + 1）＋３ 是子表达式，然后总的计算，
    *   就变成了  子表达式+总表达式，这样一层层递归下去。
    * 连加结点的孩子结点没有先后关系
    *     总孩子结点个数至少是：2
    */
    public class SequentialOperatorNode : OperatorNode{
        /// <summary>
        /// Middle terms between Operand1 and Operand2, evaluated in list order.
        /// </summary>
        private List<Node> _sequentialNodes;

        /*
         * 构造指定token和操作符的顺序运算符结点，不设置操作数
         * @param operatorNode 操作符结点
        */
        public SequentialOperatorNode(OperatorNode operatorNode)
            : base(operatorNode.Token, operatorNode.Operator)
        {
            // Only the token and operator are taken from the given node. Its operands are not
            // copied, so setOperand is still required.
            _sequentialNodes = new List<Node>(4);
        }

        /*
         * 添加顺序结点
         * @param 顺序结点
        */
        public void addSequentialNode(Node node){
            // The order of addition is the evaluation order, with all of these applied before
            // Operand2.
            _sequentialNodes.Add(node);
        }

        /*
         * 读取结点的孩子结点个数
         * @return 结点的孩子结点的个数
        */
        public override int ChildCount{
            get{
                return base.ChildCount + _sequentialNodes.Count;
            }
        }

        /*
         * 读取结点指定索引处的孩子结点
         * @param index 索引
         * @return 结点指定索引处的孩子结点
        */
        override public Node GetChild(int index){
            // Indices 0 and 1 map to Operand1 and Operand2, and later indices map to the list. For
            // example, index 3 returns _sequentialNodes[1].
            int bc = base.ChildCount;
            if(index<bc){
                return base.GetChild(index);
            }else{
                return _sequentialNodes[index-bc];
            }
        }

        /*
         * 计算结点的值
         * @return 计算计算结果
        */
        public override AbstractData GetResult(ExprExecContext expExecContext){
            Operator ope = this.Operator;
            AbstractData result = Operand1.GetResult(expExecContext);
            // 计算子连加节点
            for(int i=0, n= _sequentialNodes.Count;i<n;i++){
                // Each middle term is combined with the running result, keeping left-to-right
                // order.
                Node operand2 = _sequentialNodes[i];
                result = ope.getResult(result, operand2.GetResult(expExecContext));
            }
            // 计算最低一层的两个子节点
            result = ope.getResult(result, Operand2.GetResult(expExecContext));
            return result;
        }

        private void RecordMaxOperand(AbstractData result, ref double maxOperand) {
            // Only numeric results widen the maximum; other types are ignored.
            if (result.dataType == DataTypes.DATATYPE_INT
                || result.dataType == DataTypes.DATATYPE_FLOAT
                || result.dataType == DataTypes.DATATYPE_DECIMAL)
            {
                double absValue = Math.Abs(result.AsFloat);
                if (absValue > maxOperand) {
                    maxOperand = absValue;
                }
            }
        }

        public override  AbstractData GetResult(ExprExecContext expExecContext, ref double maxOperand){
            Operator ope = this.Operator;
            // Unlike the base, this records Operand1's value and each partial result, not the
            // individual terms. With 1, [2] and 3 it records 1, 3 and 6, so the maximum becomes 6.
            AbstractData result = Operand1.GetResult(expExecContext);
            RecordMaxOperand(result, ref maxOperand);
            // 计算子连加节点
            for(int i=0, n=_sequentialNodes.Count;i<n;i++){
                Node operand2 = _sequentialNodes[i];
                result = ope.getResult(result, operand2.GetResult(expExecContext));
                RecordMaxOperand(result, ref maxOperand);
            }
            // 计算最低一层的两个子节点
            result = ope.getResult(result, Operand2.GetResult(expExecContext));
            RecordMaxOperand(result, ref maxOperand);
            return result;
        }

        /**
         * 清除解析信息，以使得表达式的结构不能改变
         *
         * @since 5.0.7
         */
        public override void releaseParsingInfo() {
            // The base releases the token and both operands. Each middle term is then released and
            // swapped for its running agent if it is dynamic.
            base.releaseParsingInfo();
            for (int i = 0, n = _sequentialNodes.Count; i < n;i++ ) {
                Node node = _sequentialNodes[i];
                node.releaseParsingInfo();
                if (node is DynamicDataNode)
                {
                    _sequentialNodes[i] = ((DynamicDataNode)node).getRunningAgent();
                }
            }
        }

        /// <summary>
        /// Writes nothing, so no code text is produced for a chain.
        /// </summary>
        public override void generateJavaCode(StreamWriter writer, string resultID, Boolean isAssign){
        }

        override public Boolean canConvertToSQL(int databaseType) {
            // A chain is never converted to SQL, whatever its operator and terms support.
            return false;
        }
    }
}
