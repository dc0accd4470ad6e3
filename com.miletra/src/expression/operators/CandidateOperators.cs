/*
 * Keeps the operators competing for one sign in a growable array ordered from highest to lowest
 * priority. A candidate whose priority ties with one already held is refused.
 */
namespace com.miletra.expression.operators {
    /// <summary>
    /// 候选运算符的集合，已经根据优先级从高到低进行了排序
    /// </summary>
    public sealed class CandidateOperators {
		private int operatorCount;
		private Operator[] operators;
		
		public bool addOperator(Operator operatorKey) {
			int i;
			//进行存储空间的检查，如果已经填满进行扩展
			if (this.operators == null) {	//还没有分配存储空间
				// Storage starts at two slots and doubles whenever operatorCount reaches the array
				// length.
				this.operators = new Operator[2];
			} else if (operatorCount >= this.operators.Length) {	//已无扩展空间，需要扩大容量
				Operator[] temp = new Operator[this.operators.Length * 2];		//容量扩大2倍
				System.Array.Copy(this.operators, 0, temp, 0, operatorCount);		//复制已有的元素
				this.operators = temp;
			}
			
			//确定该元素添加的位置
			int insertPos = operatorCount;
			for (i = 0; i < operatorCount; i ++) {
				// For example, with priorities 70 and 41 stored, adding 50 stops at index 1 and
				// gives 70, 50, 41; adding another 41 returns false and leaves the count
				// unchanged.
				int priorityDiff = operatorKey.priority - this.operators[i].priority;	//与已有候选元素的优先级进行比较
				if (priorityDiff == 0) {		//同样优先级的候选有歧义
					return false;
				} else if (priorityDiff > 0) {	//该元素优先级大于已有候选
					insertPos = i;
					break;
				}
			}
			
			//向后移动元素，为插入准备空间
			for (i = operatorCount; i > insertPos; i --) {
				this.operators[i] = this.operators[i - 1];
			}
			
			//插入该元素
			this.operators[insertPos] = operatorKey;
			operatorCount ++;
			return true;
		}

        /// <summary>
        /// 获取候选项的个数
        /// </summary>
        public int size() {
			return operatorCount;
		}

        /// <summary>
        /// 获取候选项
        /// </summary>
        public Operator get_Renamed( int index ) {
			return operators[index];
		}
	}
}
