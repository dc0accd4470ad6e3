/*
 * Defines the "&" chaining operator as a specialisation of Plus, with its own precedence and type
 * rules. It declares itself sequential, so a run of "&" operations can be held in one
 * SequentialOperatorNode and folded left to right. Its result type follows the wider numeric
 * operand, or is a string when both sides are strings. It refuses JavaScript conversion.
 */
using System;

using com.miletra.expression;
using com.miletra.expression.data;

namespace com.zalvivel.expression.operators {
	/**
	 * 连加运算
	 */
	public class LinkPlus : com.miletra.expression.operators.Plus {
		/**
		 * 构造连加运算
		 */
		public LinkPlus() {
			sign = "&";
			title = "连加";
			// Per Operator, smaller priorities bind more loosely, so 81 binds tighter than the
			// comparison operators at 50.
			priority = 81;
		}

        public override Boolean isSequentialOperator()
        {
			// Operator's contract limits chained-node evaluation to operators that return true
			// here.
			return true;
		}

        /// <summary>
        /// With INT and FLOAT the result is FLOAT, and with DECIMAL and INT it is DECIMAL. Two
        /// strings give a string. Any mix of string and number, and any other type, falls through
        /// to ERROR.
        /// </summary>
        public override int getResultType(int data1Type, int data2Type){
      		switch(data1Type){
      			case DataTypes.DATATYPE_INT:
      				switch (data2Type) {
      					case DataTypes.DATATYPE_INT:
      					case DataTypes.DATATYPE_DECIMAL:
      					case DataTypes.DATATYPE_FLOAT:
              				return data2Type;
      					case DataTypes.DATATYPE_STRING:
		      				break;
      				}
		      		break;
      			case DataTypes.DATATYPE_DECIMAL:
      				switch (data2Type) {
	      				case DataTypes.DATATYPE_STRING:
    	  					break;
      					case DataTypes.DATATYPE_INT:
		      				return DataTypes.DATATYPE_DECIMAL;
      					case DataTypes.DATATYPE_FLOAT:
      					case DataTypes.DATATYPE_DECIMAL:
              				return data2Type;
      				}
		      		break;
      			case DataTypes.DATATYPE_FLOAT:
      				switch (data2Type) {
      					case DataTypes.DATATYPE_INT:
      					case DataTypes.DATATYPE_DECIMAL:
      					case DataTypes.DATATYPE_FLOAT:
              				return DataTypes.DATATYPE_FLOAT;
      					case DataTypes.DATATYPE_STRING:
		      				break;
      				}
		      		break;
      			case DataTypes.DATATYPE_STRING:
      				if (data2Type == DataTypes.DATATYPE_STRING) {
      					return data1Type;
      				}
		      		break;
      		}
      		return DataTypes.DATATYPE_ERROR;
    	}

        public override Boolean canConvertToJS()
        {
            return false;
        }
    }
}
