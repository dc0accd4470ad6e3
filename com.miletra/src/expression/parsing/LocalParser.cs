using com.miletra.expression.nodes;
using com.miletra.expression.token;

namespace com.miletra.expression.parsing
{
    /**
	 * 表达式语法解析器:将表达式的字符串的转换为Node对象
	 */
    public interface LocalParser
    {
        /**
		 * 转换表达式的字符串的转换为Node对象
		 * @param parsingToken
		 * @param current
		 * @param previousNode
		 * @return  生成的节点,null-表示无法处理当前解析的字符
		 */
        Node parseNext(GlobalParser globalParser,  TokenList parsingToken, string current,
                Node previousNode);
    }
}
