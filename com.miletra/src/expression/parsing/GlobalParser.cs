/*
 * Declares the shared parser state that LocalParser.parseNext receives. It holds the syntax,
 * default task id and group name, and whether parsing is inside a dynamic data element. It also
 * holds the variable managers and a function stack, and parseAsValue parses the next value into a
 * Node.
 */
using System.Collections.Generic;

using com.miletra.expression.nodes;
using com.miletra.expression.functions;
using com.miletra.expression.token;
using com.miletra.expression.@var;
using com.miletra.period;
using com.miletra.expression.data;
using com.miletra.expression.common;
using com.miletra.lists;

namespace com.miletra.expression.parsing
{
    public interface GlobalParser
    {
        ExpressionSyntax Syntax { get; }

        /// <summary>
        /// 默认的时间任务流程标识
        /// </summary>
        int DefaultTaskId { get; }

        string DefaultGroupName { get; }

        /// <summary>
        /// 判断当前是否位于某个动态数据元素表达式内
        /// </summary>
        bool IsInDynamicData { get; }

        VariableManager[] Variables { get; }

        Stack<Function> FunctionStack { get; }

        Node parseAsValue();
    }
}
