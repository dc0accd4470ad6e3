/*
 * Implements INLIST, which tests a string against a variable-length list of items, both in memory
 * and as generated SQL. In memory, a match means the text starts with a non-empty item. In SQL,
 * the text expression is compared with IN lists of at most 999 items joined by OR, followed by a
 * second set of the same IN lists against the text as wrapped by
 * DatabaseType.appendInListSubStrSqlStr. When the whole list is a single parameter that supplies
 * an external list, a dedicated InListExternalNode is built instead.
 */
using System;
using System.Text;
using com.miletra.expression;
using com.miletra.expression.data;
using com.miletra.expression.executors;
using com.miletra.expression.nodes;
using com.miletra.expression.token;
using com.miletra.expression.tosql;
using CaltaFen.JavaLib.Util;

namespace com.miletra.expression.functions.str
{
	
	using Node = com.miletra.expression.nodes.Node;
	
	/// <summary> 判断某个文本字符串是否属于指定的字符串集合。<p>
	/// 本函数主要用于SQL编译执行时的条件判断，其表达式应该是这样：
	/// <code>InList(C1, あ, い, ... , ん, ア, イ, ..., 字)</code>
	/// </summary>
	public sealed class InList:Function, FunctionNodeCreator
	{
		public InList():base("INLIST", "在列表中", "字符函数")
		{
			Description = "判断文本字符串中是否存在列表中";
			appendParameter("text", "字符串", AbstractData.TYPE_STRING);
			appendParameter("items", "列表元素", AbstractData.TYPE_STRING);
			// Lets any number of items follow the text parameter.
			IsInfiniteParameter = true;
		}

        [JsConstruct(0, ParamType.Name, true)]
        public override string JsType
        {
            get
            {
                return "InList";
            }
        }

		public override int judgeResultType(NodeList parameters)
		{
			return AbstractData.TYPE_BOOL;
		}
		
		public FunctionNode createFunctionNode(Token token, Function function, NodeList parameters)
		{
			// Only the exact two-parameter form whose second parameter is an IExternalListProvider
			// gets the external node; any other shape yields null here.
			if( parameters.Count == 2 && parameters[1] is IExternalListProvider )
			{
				InListExternalNode iln = new InListExternalNode(token, function);
				iln.Parameters = parameters;
				iln.ExtractParameters();
				return iln;
			}
			return null;
		}
		
		public override AbstractData callFunction(ExprExecContext context, NodeList parameters)
		{
			AbstractData textData = parameters[0].GetResult(context);
			// A null text gives FALSE rather than a null boolean.
			if( textData.isNull )
				return BoolData.FALSE;

			string text = textData.AsString;
			
			// Items are evaluated one per step and the loop returns at the first hit, so items
			// after a match are never evaluated.
			for( int i = 1; i < parameters.Count; )
			{
				AbstractData itemData = parameters[i].GetResult(context);
				string token = itemData.AsString;
				i++;
				// Matching is by prefix, not equality: the text "abc" matches the item "ab". Null
				// or empty items are skipped, because StartsWith("") would match every text.
				if( (token != null) && token.Length > 0 )
				{
					if( text.StartsWith(token) )
						return BoolData.TRUE;
				}
			}

			return BoolData.FALSE;
		}
		
		
		/// <summary>
		/// Compiled-execution form with the same prefix rule, applied to a ready array of items.
		/// </summary>
		public static bool callFunction(string text, string[] dataList)
		{
			for( int index = 0; index < dataList.Length; index++ )
			{
				string data = dataList[index];
                if (!string.IsNullOrEmpty(data) && text.StartsWith(data))
					return true;
			}
			return false;
		}
		
		public static bool isNullResult(bool text, bool dataList)
		{
			return text;
		}

        #region 转换为SQL语句
        public override bool canConvertToSQL(int databaseType, NodeList parameters)
        {
            return parameters.canConvertToSQL(databaseType);
        }
        #endregion

        #region 转换为JS语句
        public override bool canConvertToJS(NodeList parameters)
        {
            return parameters.canConvertToJS();
        }
        #endregion

        public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign, NodeList parameters)
        {
            int count = parameters.Count;

            if (count <= 1)
                //如果将本函数用于转义数据库数据，要求至少有2个以上参数（第一个为被判断目标值，其他为对比值列表），如果不足则没有办法，
                //此处这样处理也是因为考虑到若果只有1个参数的话，则将此函数转成SQL比较可能会影响结果（例如，SQL里面判断空字符串并不包含NULL的值）
                sqlBuffer.Append("(1 <> 1)");
            else
            {
                Node textNode = parameters[0];
                Node node;

                //分拆SQL子句：子句中单个字符串去空格后如果和完整的1000个字符相等则无法使用IN(‘’,’’)进行匹配，所以需要分拆子句。
                int start = 1;

                // The whole condition sits in one pair of parentheses, so the OR groups act as a
                // single predicate inside larger SQL.
                sqlBuffer.Append("(");
                do
                {
                    if (start > 1)
                        sqlBuffer.Append(" OR ");

                    sqlBuffer.Append("((");
                    textNode.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                    sqlBuffer.Append(") IN (");

                    // Each IN list takes at most 999 items. start carries over between passes of
                    // the do loop, so 2,500 items give groups of 999, 999 and 502 joined by OR.
                    for (int i = 0; i < 999 && start < count; i++, start++)
                    {
                        if (i > 0) sqlBuffer.Append(", ");

                        node = parameters[start];
                        // Static items are written as quoted literals escaped by appendSQLString;
                        // any other item is emitted as its own SQL expression.
                        if (node is StaticDataNode)
                        {
                            sqlBuffer.Append('\'');
                            DatabaseType.appendSQLString(databaseType, sqlBuffer, ((StaticDataNode)node).StaticData.AsString);
                            sqlBuffer.Append('\'');
                        }
                        else
                            node.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                    }

                    sqlBuffer.Append("))");
                } while (start < count);

                // 针对Oracle的11g产生的空值和空串都是NULL值的情况作处理
                sqlBuffer.Append(" OR ");

                // start is reset, so the second pass walks the same items again in the same
                // groups.
                start = 1;
                do
                {
                    if (start > 1)
                        sqlBuffer.Append(" OR ");

                    sqlBuffer.Append("((");
                    // The second pass differs only in its left side, which comes from
                    // appendInListSubStrSqlStr instead of the plain text expression.
                    DatabaseType.appendInListSubStrSqlStr(databaseType, sqlBuffer, textNode, useNvlCalc, isAssign);
                    sqlBuffer.Append(") IN (");

                    for (int i = 0; i < 999 && start < count; i++, start++)
                    {
                        if (i > 0) sqlBuffer.Append(", ");

                        node = parameters[start];
                        if (node is StaticDataNode)
                        {
                            sqlBuffer.Append('\'');
                            DatabaseType.appendSQLString(databaseType, sqlBuffer, ((StaticDataNode)node).StaticData.AsString);
                            sqlBuffer.Append('\'');
                        }
                        else
                            node.generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, isAssign);
                    }

                    sqlBuffer.Append("))");
                } while (start < count);

                sqlBuffer.Append(")");
            }
        }

        /// <summary>
        /// Null handling follows the text parameter only.
        /// </summary>
        public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull, NodeList parameters)
        {
            parameters[0].generateSQLIsNull(databaseType, sqlBuffer, fixNvlCalcNull);
        }
    }
}
