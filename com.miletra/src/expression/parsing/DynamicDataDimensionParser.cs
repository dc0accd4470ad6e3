/*
 * Turns a symbol that names a dimension of the owning dynamic data node into a
 * DimensionRestrictNode when it starts a segment. If "=" or "==" and then "*" or "+" follow, the
 * token is widened over them and the node is marked fully open or sum-merged.
 */
using System;

using com.miletra.expression.nodes;
using com.miletra.expression.token;
using com.miletra.text;

namespace com.miletra.expression.parsing
{

	public class DynamicDataDimensionParser : LocalParser
	{
		private DynamicDataNode ownerDataNode;

		public DynamicDataDimensionParser(DynamicDataNode ownerNode)
		{
			this.ownerDataNode = ownerNode;
		}

		public virtual Node parseNext(GlobalParser globalParser, TokenList parsingToken, string current, Node previousNode)
		{
			if (previousNode == null && StringHelper.isSymbol(current))
			{
				int dimensionType = ownerDataNode.getDimensionType(current);
				// A dimension type of 127 rejects the symbol, and the method returns null with no
				// tokens consumed.
				if (dimensionType != 127)
				{
					Token token = new Token(parsingToken.Current);
					DimensionRestrictNode node = new DimensionRestrictNode(token, ownerDataNode, current);
					string nextNonSpace = parsingToken.NextNonSpace;
					if ("=".Equals(nextNonSpace) || "==".Equals(nextNonSpace))
					{
						parsingToken.moveNextAndSkipSpaces();
						if ("*".Equals(parsingToken.NextNonSpace))
						{
							parsingToken.moveNextAndSkipSpaces();
							token.union(parsingToken.Current);
							node.IsFullOpen = true;
						}
						else if ("+".Equals(parsingToken.NextNonSpace))
						{
							parsingToken.moveNextAndSkipSpaces();
							token.union(parsingToken.Current);
							node.IsSumMerge = true;
						}
						else
						{
							// Steps back off the "=" so that it and what follows stay unconsumed.
							parsingToken.movePreviousAndSkipSpaces();
						}
					}
					return node;
				}
			}
			return null;
		}
	}

}
