/*
 * Does the same lookup as the base manager, but plain names with task tag 0 and no group come back
 * wrapped in VariableDataNodeContext instead of VariableDataNode.
 */
using com.miletra.expression.nodes;

namespace com.miletra.expression.var {
    public class VariableManagerContext : VariableManager {
        public override DynamicDataNode findItem(int taskTag, string groupName, string itemName, string defaultGroupName) {
			if (taskTag == 0 && groupName == null) {
				Variable variable = this.findOrCreate(itemName.ToUpper());
				if (variable != null) {
					return new VariableDataNodeContext(variable);
				}
			}

			return null;
        }
    }
}
