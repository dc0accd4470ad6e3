/*
 * Abstract base for all operators. Subclass constructors set the public sign, title and priority
 * fields. Virtual hooks default to a plain, non-sequential binary operator with ERROR result type,
 * ErrorData result and no JS support. Every subclass must implement the three SQL members.
 * OperatorNode queries these hooks to decide assignment, which operands to describe or emit, how
 * to join generated code, and whether conversion is possible.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaltaFen.JavaLib.Util;
using com.miletra.expression.data;
using com.miletra.expression.nodes;

namespace com.miletra.expression.operators {
    /**
     * 远算符接口
     * 
     * @version 1.2<br>
     *          递归重构
     * @version 4.1<br>
     *          优化递归，合并mathnode中的一些方法
     */
    public abstract class Operator : IConvertToJs
    {
        /**
         * 运算优先级, 值越小，优先级越低。
         * @return 运算符优先级
         */
        public Byte priority;

        /**
         * 该运算在表达式中的符号
         */
        public String sign;

        /**
         * 该运算在表达式中的标题
         */
        public String title;

        public String Sign
        {
            get { 
                return sign; 
            }
        }

        public String Title
        {
            get{
                return title;
            }
    	}

    	public Byte Priority
        {
            // A Byte, so priorities range from 0 to 255. Smaller values bind more loosely.
            get{ 
                return priority;
            }
        }

        /** 对于一般的 sign, 使用其作为 C# 符号 , 对于一些特殊情况需要转换的情况 , 可返回自定义的 Sign*/
          public virtual String JavaSign{
              // OperatorNode writes this between the operand value variables. It defaults to the
              // expression sign.
              get { return sign; }
          }
  
          public virtual String JavaIsNullSign{
              // OperatorNode writes this between the operand null flags. Subclasses override it,
              // as CompareOperator does with "&&".
              get { return ""; }
          }
  
          public virtual Boolean isAssign(){
              // OperatorNode takes the assignment path only when this is true and the left operand
              // is Assignable.
              return false;
          }
  
          public virtual Boolean isEqual(){
              return false;
          }
  
          /**
           * 是否顺序运算 ，即 a + b + c +d  forexample
           * 只能有该类型的运算结果会参与连加计算节点
           * @return 判断是否顺序
           */
          public virtual Boolean isSequentialOperator(){
              // Only operators that return true may be evaluated through a chained node.
              return false;
          }
          
          /**
           * 是否要在在运算前后空格
           * @return 判断是否有间隔
           */
          public virtual Boolean needSpace(){
              return false;
          }
  
          /**
           * 是否要求有前置运算数
           * @return
           */
          public virtual Boolean needPrevOperand()
          {
              // OperatorNode skips the left operand in descriptions and generated code when this
              // is false. needSuccOperand does the same for the right operand.
              return true;
          }
  
          /**
           * 是否申请后续运算数
           * @return
           */
          public virtual Boolean needSuccOperand()
          {
              return true;
          }
  
          /*
           * 获取运算结果的类型
           * @param data1 数据1的类型
           * @param data2 数据2的类型
           */
          public virtual int getResultType(int data1Type , int data2Type){
              // With the defaults, any operand pair is a type error until a subclass supplies its
              // own table.
              return DataTypes.DATATYPE_ERROR;
          }
  
          /*
           * 计算运算符结果
           * @param data 数据1
           * @param data2 数据2
           * @return
           */
          public virtual AbstractData getResult(AbstractData data1 , AbstractData data2){
		      // Subclasses that compute values must override this; otherwise every evaluation
		      // yields the error value.
		      return ErrorData.ERROR;
          }

          /**
           * 判断运算符是否可以转换成SQL表达式
           * @return
          */
          public abstract Boolean canConvertToSQL(int databaseType);

          /// <summary>
          /// Receives both operand nodes so the operator writes the entire expression, operands
          /// included, into sqlBuffer.
          /// </summary>
          public abstract void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, Boolean useNvlCalc, Boolean isAssign, Node operand1, Node operand2);

          public abstract void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, Boolean fixNvlCalcNull, Node operand1, Node operand2);

          public virtual Boolean canConvertToJS(){
              // OperatorNode.canConvertToJS also requires this to be true, so the default blocks
              // JS conversion of any node using the operator.
              return false;
          }
  
          public virtual Boolean canConvertToInterfaceJS(){
              return false;
          }

         [JsConstruct(0, ParamType.Name, true)]
         public virtual string JsType
         {
             get { return "Operator"; }
         }

         public virtual void GenerateJavaScriptObj(StringBuilder objStringBuilder, String varName, List<ConstructParamValue> constructParams, JsObjNameGenerator objName)
         {
             // Any call throws unless a subclass overrides this.
             throw new NotSupportedException();
         }
    }
}
