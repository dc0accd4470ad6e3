/*
 * Recognises period modifier literals such as "10Y" or "+10-" in argument lists and turns them
 * into constant nodes, and pulls such modifiers out of an already parsed argument list. parseNext
 * acts only when there is no previous node and the literal is followed by ',' or ']'. It handles a
 * sign-led literal split across two tokens and a digit-led single token, and asks
 * PeriodModifier.parsePeriodModifier to validate the text. When nothing matches it leaves the
 * token cursor where it found it and returns null. The static parsePeriodModifier feeds constant
 * string arguments into one PeriodModifier and removes the ones it accepted.
 */
namespace com.miletra.expression.parsing {

    using PeriodModifier = com.miletra.period.PeriodModifier;
    using AbstractData = com.miletra.expression.data.AbstractData;
    using Node = com.miletra.expression.nodes.Node;
    using NodeList = com.miletra.expression.nodes.NodeList;
    using StaticDataNode = com.miletra.expression.nodes.StaticDataNode;
    using IntList = com.miletra.lists.IntList;
    using Token = com.miletra.expression.token.Token;
    using TokenList = com.miletra.expression.token.TokenList;

    public class PeriodModifierParser : LocalParser {

        /// <summary>
        /// Singleton; the constructor is private, so INSTANCE is the only instance.
        /// </summary>
        public static readonly PeriodModifierParser INSTANCE = new PeriodModifierParser();

        private PeriodModifierParser() {
        }

        public Node parseNext(GlobalParser globalParser, TokenList parsingToken,
            string current, Node previousNode) {
            if (previousNode == null) {
                // 10+
                // +10-
                // -10+

                if ("+".Equals(current) || "-".Equals(current)) {
                    // The sign is joined to the following non-space token, e.g. "+" and "10Y" give
                    // "+10Y". The joined text must be longer than two characters, have a digit
                    // after the sign and end in a non-digit.
                    string data = current + parsingToken.NextNonSpace;
                    if (data.Length > 2 && char.IsDigit(data[1]) && !char.IsDigit(data[data.Length - 1])) {
                        // A copy is taken because union below widens the token and clears its
                        // text, which must not alter the sign token held in the list.
                        Token token = new Token(parsingToken.Current);
                        // Steps onto the number token so the lookahead that follows sees what
                        // comes after it.
                        parsingToken.moveNextAndSkipSpaces();
                        string nextToken = parsingToken.NextNonSpace;
                        if (",".Equals(nextToken) || "]".Equals(nextToken)) {
                            PeriodModifier periodModifier = new PeriodModifier();
                            if (periodModifier.parsePeriodModifier(data)) {
                                // The resulting token spans both the sign and the number token.
                                token.union(parsingToken.Current);
                                return new StaticDataNode(token, AbstractData.valueOf(data));
                            }
                        }
                        // Undoes the step onto the number token, so a rejected literal leaves the
                        // cursor on the sign.
                        parsingToken.movePreviousAndSkipSpaces();
                    }
                }
            }

            if (previousNode == null) {
                // 10Y
                // 10.0.1Y
                string data = current;
                // A single token must start with a digit and end with a non-digit: "10Y"
                // qualifies, "10" does not.
                if (data.Length >= 2 && char.IsDigit(data[0]) && !char.IsDigit(data[data.Length - 1])) {
                    string nextToken = parsingToken.NextNonSpace;
                    if (",".Equals(nextToken) || "]".Equals(nextToken)) {
                        PeriodModifier periodModifier = new PeriodModifier();
                        if (periodModifier.parsePeriodModifier(data)) {
                            return new StaticDataNode(parsingToken.Current, AbstractData.valueOf(data));
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Every argument that has no dynamic data and is of string type is parsed into the same
        /// PeriodModifier, so several such arguments combine into one. Accepted arguments are
        /// removed from specifications; an argument whose evaluation or parsing throws is skipped
        /// and kept. Returns null when no argument was a candidate or the combined modifier reports
        /// IsEmpty.
        /// </summary>
        public static PeriodModifier parsePeriodModifier(NodeList specifications) {
            PeriodModifier periodModifier = null;
            IntList indexList = new IntList();
            for (int i = 0; i < specifications.Count; i++) {
                Node node = specifications[i];
                try {
                    if (!node.ContainsDynamicData && node.GetResultType() == DataTypes.String) {
                        if (periodModifier == null) {
                            periodModifier = new PeriodModifier();
                        }

                        string periodString = node.GetResult(null).AsString;
                        if (periodModifier.parsePeriodModifier(periodString)) {
                            indexList.Add(i);
                        }
                    }
                } catch (System.Exception) {
                }
            }
            // Removal runs from the highest index down so earlier removals do not shift the
            // indices still waiting to be removed.
            for (int i = indexList.Count - 1; i >= 0; i--) {
                specifications.@remove(indexList[i]);
            }
            if (periodModifier != null && periodModifier.IsEmpty) {
                periodModifier = null;
            }
            return periodModifier;
        }
    }
}
