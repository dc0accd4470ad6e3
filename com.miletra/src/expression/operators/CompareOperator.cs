/*
 * Base class for relational operators with priority 50. It provides a shared result-type table
 * that yields BOOLEAN only for compatible operand pairs, and a two-argument getResult that
 * forwards to an abstract ranged version with a default range. OperatorNode calls the ranged
 * version directly with its accumulated maximum operand magnitude.
 */
using com.miletra.expression.data;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.operators {
    /**
     * 关系运算符抽象基类
     * 
     * @refactor 5.0.6
     */
	public abstract class CompareOperator : Operator {
        protected CompareOperator()
        {
			// 50 binds more loosely than LinkPlus at 81, so chains are combined before they are
			// compared.
			priority = 50;
		}

        public override string JavaIsNullSign
        {
			// In OperatorNode's generated code this makes the result null only when both operands
			// are null.
			get { return "&&"; }
		}

        /**
         * 计算运算结果类型
         */
        public override int getResultType(int data1Type, int data2Type) {
      		// Any mix of INT, FLOAT and DECIMAL is comparable, as is any mix of DATE and TIME.
      		// STRING, BINARY and BOOLEAN are comparable only with themselves. For example, INT
      		// with DECIMAL gives BOOLEAN, and STRING with INT gives ERROR.
      		switch(data1Type){
      			case DataTypes.DATATYPE_BOOLEAN:
            		if (data2Type == DataTypes.DATATYPE_BOOLEAN){
            			return DataTypes.DATATYPE_BOOLEAN;
            		}
                    break;
                case DataTypes.DATATYPE_INT:
				case DataTypes.DATATYPE_FLOAT:
				case DataTypes.DATATYPE_DECIMAL:
                    switch(data2Type){
				        case DataTypes.DATATYPE_INT:
				        case DataTypes.DATATYPE_FLOAT:
				        case DataTypes.DATATYPE_DECIMAL:
				            return DataTypes.DATATYPE_BOOLEAN;
                    }
                    break;
                case DataTypes.DATATYPE_DATE:
				case DataTypes.DATATYPE_TIME:
                    switch(data2Type){
				        case DataTypes.DATATYPE_DATE:
				        case DataTypes.DATATYPE_TIME:
				            return DataTypes.DATATYPE_BOOLEAN;
                    }
					break;
                case DataTypes.DATATYPE_STRING:
                    if (data2Type == DataTypes.DATATYPE_STRING){
                        return DataTypes.DATATYPE_BOOLEAN;
                    }
					break;
                case DataTypes.DATATYPE_BINARY:
            		if (data2Type == DataTypes.DATATYPE_BINARY){
            			return DataTypes.DATATYPE_BOOLEAN;
            		}
                    break;
            }
      	    return DataTypes.DATATYPE_ERROR;
    	}

        /**
         * @inheritDoc
         */
        public override AbstractData getResult(AbstractData data1, AbstractData data2){
            // Callers without a magnitude get the fixed default range of 1e+10. OperatorNode's
            // ranged path passes maxOperand instead.
            return getResult(data1, data2, 1e+10);
        }
        /**
         * @version 5.0.6
         * @param maxRange 同级数据的最大长度
         * @inheritDoc
         */
        public abstract AbstractData getResult(AbstractData data1, AbstractData data2, double maxRange);
    }
}
