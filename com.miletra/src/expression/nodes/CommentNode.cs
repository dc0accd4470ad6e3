/*
 * Stands for a comment inside a formula: it keeps only its token, writes a bare "//" line when
 * Java code is generated, and adds nothing to SQL expressions or SQL null tests.
 */
using System.Text;
using com.miletra.expression.token;
using com.miletra.expression.executors;
using com.miletra.expression.data;
using com.miletra.expression.query;
using com.miletra.expression.nodes;

namespace com.miletra.expression.nodes
{
	/// <summary>
	/// 代表一个表达式的注释
	/// </summary>
	public class CommentNode : Node
	{

		/// <param name="token"> 注释的表达式头 </param>
		public CommentNode(Token token) : base(token)
		{
		}

		public override void generateJavaCode(System.IO.StreamWriter writer, string resultID, bool isAssign)
		{
            writer.WriteLine("//");
		}

		public override void generateSQLExpression(int databaseType, StringBuilder sqlBuffer, bool useNvlCalc, bool isAssign)
		{
		}

		public override void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, bool fixNvlCalcNull)
		{
		}
	}
}
