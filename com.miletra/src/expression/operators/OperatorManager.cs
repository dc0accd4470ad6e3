/*
 * Maps each sign to a CandidateOperators list, so several operators can share one sign. register
 * fills the table, and exist, find and listOperators read it.
 */
using System.Collections;
using System.Collections.Generic;

namespace com.miletra.expression.operators
{
    /// <summary> 运算符管理器。管理符号运算符候选列表之间的关系。
    /// </summary>
    public sealed class OperatorManager
    {
        public bool exist(string sign)
        {
            // The Hashtable indexer yields null for an unknown sign, so exist is false and find
            // returns null rather than throwing.
            return operatorTable[sign] != null;
        }

        public CandidateOperators find(string sign)
        {
            return ((CandidateOperators)(operatorTable[sign]));
        }

        public bool register(Operator operatorKey)
        {
		    // The list for a sign is created on first use. Whether a duplicate is accepted is left
		    // to addOperator, whose result is returned.
		    CandidateOperators ops = (CandidateOperators)operatorTable[operatorKey.sign];
            if (ops == null)
            {
                ops = new CandidateOperators();
                operatorTable[operatorKey.sign] = ops;
            }
            return ops.addOperator(operatorKey);
        }

        public void listOperators(List<Operator> operators)
        {
            // Appends every candidate to the caller's list in Hashtable order, which is not
            // sorted.
            IEnumerator enumO = operatorTable.Values.GetEnumerator();
            while (enumO.MoveNext())
            {
                CandidateOperators ops = (CandidateOperators)(enumO.Current);
                for (int i = 0; i < ops.size(); i++)
                {
                    operators.Add(ops.get_Renamed(i));
                }
            }
        }
	    /// <summary> 关联数组，key是运算符的符号，value是候选运算符列表。</summary>
        private readonly Hashtable operatorTable = new Hashtable(64);
    }
}
