/*
 * Recognises a lone "*" at the start of a segment as a WildcardCoordNode over the current token.
 * Otherwise it returns null and consumes nothing; one shared object is exposed through INSTANCE.
 */
using System;

using com.miletra.expression.nodes;
using com.miletra.expression.token;

namespace com.miletra.expression.parsing
{

	public class DynamicDataWildcardParser : LocalParser
	{

		public static readonly DynamicDataWildcardParser INSTANCE = new DynamicDataWildcardParser();

		private DynamicDataWildcardParser()
		{
		}

		public virtual Node parseNext(GlobalParser globalParser, TokenList parsingToken, string current, Node previousNode)
		{
			if (previousNode == null && "*".Equals(current))
			{
				return new WildcardCoordNode(parsingToken.Current);
			}
			return null;
		}

	}

}
