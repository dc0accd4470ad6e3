/*
 * Keeps named Variable objects in a dictionary keyed by the upper-cased name, so lookups ignore
 * case, and hands them to expression evaluation as data nodes through the DynamicDataFinder
 * methods. findItem resolves only plain names with task tag 0 and no group, and goes through
 * findOrCreate. findOrCreate builds a typed variable on first use when the name is SYS_ followed
 * by a type letter and a numeric suffix. The row and column finder methods return null, and
 * enumeration yields the stored variables in the dictionary's own order.
 */
using System.Collections;
using System.Collections.Generic;
using com.miletra.expression.nodes;
using com.miletra.expression.parsing;
using com.miletra.lists;
using com.miletra.text;

namespace com.miletra.expression.var {
    public class VariableManager :DynamicDataFinder, IEnumerable<Variable> {
        /// <summary>
        /// Keys are the upper-cased VarName, while the variable object keeps its own spelling.
        /// </summary>
        protected readonly Dictionary<string,Variable> _variables = new Dictionary<string, Variable>(16);

        public virtual void add( Variable variable ) {
            string varName = variable.VarName ;
            varName = varName.ToUpper() ;
            // A name already present, in any case, keeps its first variable, and the later one is
            // dropped without notice.
            if( ! _variables.ContainsKey(varName) )
                _variables[varName] = variable ;
        }
        public virtual Variable remove( string varName ) {
            varName = varName.ToUpper() ;
            // The indexer throws KeyNotFoundException when the name is absent, so the Remove below
            // runs only for names that are present.
            object variable = _variables[varName] ;
            _variables.Remove(varName) ;
            return (Variable)variable ;
        }
        public virtual Variable find( string varName ) { 
            varName = varName.ToUpper() ;
            Variable variable ;
            // Returns null when nothing is stored under the upper-cased name, and nothing is
            // created here.
            _variables.TryGetValue(varName, out variable) ;
            return variable ;
        }
        public virtual Variable findOrCreate( string varName ) {
            varName = varName.ToUpper() ;
            Variable variable ;
            if( !_variables.TryGetValue(varName, out variable) ) {
                variable = CreateAutoVariable(varName) ;
                // Whatever CreateAutoVariable returns is cached, so later calls with the same name
                // return it without creating again.
                _variables[varName] = variable ;
            }
            return variable ;
        }
        private Variable CreateAutoVariable(string varName) {
            if (varName == null) {
				return null;
			}

			Variable variable = null;
			if (varName.StartsWith("SYS_I")) {
				// Substring(5) drops the five-character prefix, so SYS_I12 gives the suffix 12 and
				// an Int variable whose title ends in 12.
				string suffix = varName.Substring(5);
				if (!StringHelper.isNumberString(suffix)) {
					return null;
				}
				variable = new Variable(varName, DataTypes.Int);
				variable.VarTitle = "整数变量" + suffix;
			} else if (varName.StartsWith("SYS_N")) {
				string suffix = varName.Substring(5);
				if (!StringHelper.isNumberString(suffix)) {
					return null;
				}
				variable = new Variable(varName, DataTypes.Float);
				variable.VarTitle = "数值变量" + suffix;
			} else if (varName.StartsWith("SYS_C")) {
				string suffix = varName.Substring(5);
				if (!StringHelper.isNumberString(suffix)) {
					return null;
				}
				variable = new Variable(varName, DataTypes.Currency);
				variable.VarTitle = "货币变量" + suffix;
			} else if (varName.StartsWith("SYS_S")) {
				string suffix = varName.Substring(5);
				if (!StringHelper.isNumberString(suffix)) {
					return null;
				}
				variable = new Variable(varName, DataTypes.String);
				variable.VarTitle = "字符串变量" + suffix;
			} else if (varName.StartsWith("SYS_D")) {
				string suffix = varName.Substring(5);
				if (!StringHelper.isNumberString(suffix)) {
					return null;
				}
				variable = new Variable(varName, DataTypes.Date);
				variable.VarTitle = "日期变量" + suffix;
			}
			// Names that match none of the five prefixes leave variable null.
			return variable;
        }
        public virtual DynamicDataNode findItem(int taskTag, string groupName, string itemName, string defaultGroupName) {
			if (taskTag == 0 && groupName == null) {
				Variable variable = this.findOrCreate(itemName.ToUpper());
				if (variable != null) {
					return new VariableDataNode(variable);
				}
			}

			return null;
        }
        public DynamicDataNode findItem(int taskTag, string groupName, int rowCoord, int colCoord) {
            return null ;
        }
        public    IntList[] findAllColRows(int taskTag, string groupName) {
            return null ;
        }
        public    IntList findMatchRows(int taskTag, string groupName, int colCoord) {
            return null ;
        }
        public    IntList findMatchCols(int taskTag, string groupName, int rowCoord) {
            return null ;
        }

        public virtual IEnumerator<Variable> GetEnumerator() {
            return _variables.Values.GetEnumerator() ;
        }
        IEnumerator IEnumerable.GetEnumerator() {
            return _variables.Values.GetEnumerator() ;
        }
    }
}
