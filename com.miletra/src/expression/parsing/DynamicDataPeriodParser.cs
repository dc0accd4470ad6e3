/*
 * Reads a period argument at the start of a segment as a string constant node. A symbol directly
 * before "," or "]" becomes its own text. A "+" or "-" before a non-numeric symbol consumes that
 * symbol and yields both texts joined without the spaces between, with one token spanning both.
 */
using System;

using com.miletra.expression.data;
using com.miletra.expression.nodes;
using com.miletra.expression.token;
using com.miletra.text;

namespace com.miletra.expression.parsing
{

	public class DynamicDataPeriodParser : LocalParser
	{

		public static readonly DynamicDataPeriodParser INSTANCE = new DynamicDataPeriodParser();

		private DynamicDataPeriodParser()
		{
		}

		public virtual Node parseNext(GlobalParser globalParser, TokenList parsingToken, string current, Node previousNode)
		{
			if (previousNode == null)
			{
				string nextVariable = parsingToken.NextNonSpace;
				if (",".Equals(nextVariable) || "]".Equals(nextVariable))
				{
					if (StringHelper.isSymbol(current))
					{
						return new StaticDataNode(parsingToken.Current, new StringData(current));
					}
				}
				if ("+".Equals(current) || "-".Equals(current))
				{
					// A sign before a number string is not taken here.
					if (StringHelper.isSymbol(nextVariable) && !StringHelper.isNumberString(nextVariable))
					{
						Token token = new Token(parsingToken.Current);
						parsingToken.moveNextAndSkipSpaces();
						token.union(parsingToken.Current);
						return new StaticDataNode(token, new StringData(current + nextVariable));
					}
				}
			}
			return null;
		}

	}

}
