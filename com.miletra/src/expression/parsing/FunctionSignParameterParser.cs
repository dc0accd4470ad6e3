/*
 * Reads a bare symbol that forms a whole function argument as a string constant node: it must be
 * first in its segment and followed by "," or ")". Otherwise it returns null; the structure
 * matches DynamicDataSignParser.
 */
using System;

using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.token;
using com.miletra.text;

namespace com.miletra.expression.parsing
{

	public class FunctionSignParameterParser : LocalParser
	{

		public static readonly FunctionSignParameterParser INSTANCE = new FunctionSignParameterParser();

		private FunctionSignParameterParser()
		{
		}

		public virtual Node parseNext(GlobalParser globalParser, TokenList parsingToken, string current, Node previousNode)
		{
			if (previousNode == null)
			{
				string nextVariable = parsingToken.NextNonSpace;
				if (",".Equals(nextVariable) || ")".Equals(nextVariable))
				{
					if (StringHelper.isSymbol(current))
					{
						return new StaticDataNode(parsingToken.Current, new StringData(current));
					}
				}
			}
			return null;
		}
	}
}
