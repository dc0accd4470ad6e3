/*
 * Turns formula text into expression trees. The text is tokenized with an ExpressionSyntax, and
 * processAsNode walks the tokens left to right. It hands each token to a specialised routine for
 * brackets, strings, dates, numbers, functions, operators, IF/THEN/ELSE or dynamic data items, and
 * a NodeTreeBuilder then applies precedence. Dynamic items are located through the registered
 * DynamicDataFinder list, and LocalParser lists can claim tokens before or after the built-in
 * rules. Calculation and check formulas may end in brace ranges: scanForLoopRanges derives row and
 * column lists, and the text is reparsed once per coordinate pair with wildcards bound to that
 * pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using com.miletra.expression.data;
using com.miletra.expression.functions;
using com.miletra.expression.nodes;
using com.miletra.expression.@var;
using com.miletra.expression.functions.date;
using com.miletra.expression.functions.misc;
using com.miletra.expression.functions.num;
using com.miletra.expression.functions.str;
using com.miletra.expression.operators;
using com.miletra.lists;
using com.miletra.text;
using com.miletra.util;

namespace com.miletra.expression.parsing
{
  using com.miletra.expression.executors;
  using Token=com.miletra.expression.token.Token;
  using com.miletra.expression.token;



	/// <summary>
	/// 说明：根据公式表达式的文法定义以及其它公式处理内部机制，完成【公式表达式】文本的解析。解析公式表达式文本时，
	/// 生成一个有效的表达式树。
	/// </summary>
	public class Parser : GlobalParser, IExpressionModifier
	{
      /// <summary>
      /// Exact runtime type compared in SetExpresionVariables: a node whose GetType() equals this
      /// is skipped, so only instances of types derived from VariableDataNode add their VarCode to
      /// the current expression.
      /// </summary>
      private static Type _variableDataNode=typeof(VariableDataNode);
        /// <summary>
        /// 分析器专用的未知区间对象
        /// </summary>
        private static readonly IntList UNKNOWN_RANGE = new IntList();

        /// <summary>
        /// 分析器共享的语法定义
        /// </summary>
        private ExpressionSyntax syntax;

        /// <summary>
        /// 当前正在分析的表达式文本
        /// </summary>
        private String _expression;

        /// <summary>
        /// 当前正在分析的表达式文本。此项目在传递表达式文本过程中，使用了引用，避免频繁复制文本数据。
        /// </summary>
        protected TokenList expressionTokens;

        /// <summary>
        /// 说明是否当前分析器正在工作或忙碌的标志
        /// </summary>
        private bool isParsing;

				/// <summary>
				/// 说明是否当前分析过程位于动态数据项中
				/// </summary>
				private bool inDynamicData;

        /// <summary>
        /// 当前正在求值的列坐标
        /// </summary>
        private IntData currentColCoord;

        /// <summary>
        /// 当前正在求值的行坐标
        /// </summary>
        private IntData currentRowCoord;

        /// <summary>
        /// 缺省的一级解析器名称
        /// </summary>
        private string _defaultGroupName;

        /// <summary>
        /// 需要保存的临时对象的存储空间
        /// </summary>
        private Object _externalInfo=null;

        /// <summary>
        /// 函数堆栈
        /// </summary>
        private readonly Stack<Function> _functionStack=new Stack<Function>(8);


        /// <summary>
        /// 表达式分析过程中的全部使用变量的集合
        /// </summary>
        private VariableManager[] _variable=null;

	    /// <summary>
        /// 所有可用动态数据定位器的集合
        /// </summary>
        private List<DynamicDataFinder> dataFinders = new List<DynamicDataFinder>();

        /// <summary>
        /// 可用动态数据定位器的有效项的数量
        /// </summary>
        private int dataFinderSize;

        /// <summary>
        /// 控制是否需要记录动态数据项的最后名称
        /// </summary>
        private bool traceDynamicDataInfo = true;

        /// <summary>
        /// 最后命中的动态数据项的前一个动态数据项的名称
        /// </summary>
        private DynamicDataInfo lastPrevDynamicDataInfo = new DynamicDataInfo();

        /// <summary>
        /// 最后命中的动态数据项的名称
        /// </summary>
        private DynamicDataInfo lastDynamicDataInfo = new DynamicDataInfo();

        /// <summary>
        /// 补充一级解析器的语法解析器数组
        /// </summary>
        private List<LocalParser> priorityParsers = new List<LocalParser>();

        /// <summary>
        /// 突出一级解析器的语法解析器数组
        /// </summary>
        private List<LocalParser> substituteParsers = new List<LocalParser>();


       /// <summary>
       /// 当前的表达式
       /// </summary>
       private Expression _currentExpression = null;

        
        /// <summary>
        /// 创建一个具有标准语法的分析器
        /// </summary>
        public Parser()
        {
            // Parsers built this way hold the static DEFAULT_SYNTAX object itself, so
            // registrations made on it are seen by every such parser; ReSetDefaultSyntax only
            // affects parsers constructed after it runs.
            syntax = DEFAULT_SYNTAX;
        }

        /// <summary>
        /// 创建一个具有自定义语法的分析器
        /// </summary>
        /// <param name="syntax">提供自定义的公式语法定义</param>
        public Parser(ExpressionSyntax syntax)
        {
            // The given syntax drives tokenizing, alias translation and operator and function
            // lookup for every parse done by this instance, and NewInstance hands it on to clones.
            this.syntax = syntax;
        }

        /// <summary>
        /// 获取本分析器的任务标记
        /// </summary>
        public int DefaultTaskId { get; set; }

        /// <summary>
        /// 缺省的一级解析器的类型
        /// </summary>
        public String DefaultGroupName
        {
            get { return _defaultGroupName; }
            set
            {
                // A null groupName passed to the coordinate, row and column lookups is replaced by
                // this value, and the name lookup passes it to each finder as a separate fallback
                // argument.
                _defaultGroupName = value;
            }
        }

        /// <summary>
        /// 需要保存的临时对象的存储空间
        /// </summary>
        public Object ExternalInfo
        {
            get { return _externalInfo; }
            // Copied by reference into clones by cloneSettings; no parsing step in this class
            // reads it, so it serves callers and extensions that reach the parser.
            set { _externalInfo = value; }
        }

        /// <summary>
        /// 当前正在分析的表达式文本
        /// </summary>
        public String CurrentExpression
        {
            // Holds the text of the latest parse entry point; processAsExpression reassigns it
            // from the expression's token, and createFunctionNode hands it to each parameter
            // token's retrieveData.
            get { return _expression; }
        }


        /// <summary>
        /// 用来控制忽略多余的一维区间
        /// </summary>
        public bool IgnoreRedundantWildRange { get; set; }

	    /// <summary>
        /// 分析器共享的语法定义
        /// </summary>
        public ExpressionSyntax Syntax
        {
            get { return syntax; }
            // Derived parsers may swap the syntax, but a token list already produced by tokenize
            // stays as it was until the next entry point tokenizes again.
            protected set => syntax = value;
        }

	    /// <summary>
        /// 说明是否当前分析过程位于动态数据项中
        /// </summary>
        public bool IsInDynamicData
        {
            // True only while processAsDynamicData runs, because its finally resets it;
            // processAsDate uses it to reread a non-date quoted text as a bracketed expression.
            get { return inDynamicData; }
        }

        /// <summary>
        /// 表达式分析过程中的全部使用变量的集合
        /// </summary>
        public VariableManager[] Variables
        {
            get
            {
                // The array is built on first access and then returned as is; registerDataFinder
                // and unregisterDataFinder do not reset _variable, so finders added or removed
                // later do not change it.
                if (_variable != null)
                {
                    return _variable;
                }
                var list = new List<VariableManager>(2);
                // Scans the first dataFinderSize entries, which equals dataFinders.Count after
                // every register call, and keeps each VariableManager in finder order.
                for (var i = 0; i < dataFinderSize; i++)
                {
                    if (dataFinders[i] is VariableManager)
                    {
                        list.Add((VariableManager) dataFinders[i]);
                    }
                }
 
                _variable=list.ToArray();
                // With no VariableManager registered the cached result is an empty array, not
                // null, and stays empty.
                return _variable;
            }
        }

        /// <summary>
        /// 函数堆栈
        /// </summary>
        public Stack<Function> FunctionStack
        {
            // processAsFunction pushes the function before reading its arguments and pops it in
            // finally, so code called while an argument is parsed, such as a LocalParser, can Peek
            // at the innermost enclosing function.
            get { return _functionStack; }
        }


        #region 公共的表达式解析方法

        /// <summary>
        /// 分析当前的表达式文本，并生成一个值类型的表达式。值类型指的是除了“空”和“未知”大类型之外的类型。
        /// 此方法可用于格式控制符的分析中
        /// </summary>
        /// <returns>值类型的表达式</returns>
        public Node parseAsValue()
        {
            // All four LocalParser slots are null, so only the registered priority and substitute
            // parsers take part; parsing starts from the current cursor of expressionTokens, which
            // the caller must already have tokenized and positioned.
            Node node = processAsNode(false, null, null, null, null);
            // VOID and UNKNOWN results are rejected, so an assignment statement or a tree whose
            // type cannot be resolved fails here with the main node's token.
            if (node.GetResultType() == DataType.VOID || node.GetResultType() == DataType.UNKNOWN)
            {
                throw new ExpressionException(node.Token, "值类型无效");
            }
            return node;
        }

        /// <summary>
        /// 登记动态数据项的定位器。注册不会发生重复，也不会影响定位器的优先级顺序。
        /// </summary>
        /// <param name="dataFinder">收到登记的定位器</param>
        public void registerDataFinder(DynamicDataFinder dataFinder)
        {
            // IndexOf uses the finder's Equals; a finder already present keeps its position,
            // otherwise it goes last and is consulted after all earlier ones.
            if (dataFinders.IndexOf(dataFinder) < 0)
            {
                dataFinders.Add(dataFinder);
            }
            // Refreshed after every change, because all lookup loops stop at dataFinderSize rather
            // than reading dataFinders.Count.
            dataFinderSize = dataFinders.Count;
        }


        /// <summary>
        /// 优先级登记动态数据项的定位器。注册会重新调整登记项的优先级，而不会发生重复。
        /// </summary>
        /// <param name="dataFinder">收到登记的定位器</param>
        public void registerPriorityDataFinder(DynamicDataFinder dataFinder)
        {
            if (dataFinders.IndexOf(dataFinder) < 0)
            {
                // A new finder is placed at index 0 and is asked before all others; one already
                // registered is left where it is and not moved to the front.
                dataFinders.Insert(0, dataFinder);
            }
            dataFinderSize = dataFinders.Count;
        }

        /// <summary>
        /// 撤销登记的动态数据项的定位器
        /// </summary>
        /// <param name="dataFinder"></param>
        public void unregisterDataFinder(DynamicDataFinder dataFinder)
        {
            // Remove deletes the first equal entry; the register methods never add a duplicate, so
            // that is the only one.
            dataFinders.Remove(dataFinder);
            dataFinderSize = dataFinders.Count;
        }

        /// <summary>
        /// Repeats a lookup described by a saved DynamicDataInfo for buildSequentialNode. Tracing
        /// is switched off so the lookup does not rotate lastDynamicDataInfo and
        /// lastPrevDynamicDataInfo, which the caller is stepping through, and finally switches it
        /// back on even if a finder throws.
        /// </summary>
        private DynamicDataNode findDynamicData(DynamicDataInfo ddi)
        {
            traceDynamicDataInfo = false;
            try
            {
                // isCoord picks the coordinate overload, which substitutes the default group for
                // null; otherwise the name overload is used.
                return ddi.isCoord ? 
                    findDynamicData(ddi.taskTag, ddi.groupName, ddi.rowCoord, ddi.colCoord) : 
                    findDynamicData(ddi.taskTag, ddi.groupName, ddi.itemName);
            }
            finally
            {
                traceDynamicDataInfo = true;
            }
        }

        /// <summary>
        /// 根据给定的标识查找动态数据项
        /// </summary>
        /// <param name="taskTag">任务标记</param>
        /// <param name="groupName">特定的所属一级解析器名称，为空是使用缺省名称</param>
        /// <param name="itemName">数据项文字编码名称</param>
        /// <returns>寻址到的动态数据节点，找不到时返回null</returns>
        public DynamicDataNode findDynamicData(int taskTag, String groupName, String itemName)
        {
            // When tracing, the two info objects are swapped rather than reallocated: the current
            // last becomes lastPrev and the old lastPrev object is reused for the new request.
            // After looking up A and then B, lastPrev describes A and last describes B.
            if (traceDynamicDataInfo)
            {
                // Right after beforeExpressionParse cleared both infos, last is invalid, so the
                // first lookup of an expression only fills last and lastPrev stays empty.
                if (lastDynamicDataInfo.isValid)
                {
                    DynamicDataInfo hdi = lastPrevDynamicDataInfo;
                    lastPrevDynamicDataInfo = lastDynamicDataInfo;
                    lastDynamicDataInfo = hdi;
                }
                // The request is recorded before searching, so the info describes it even when no
                // finder matches and null is returned.
                lastDynamicDataInfo.setInfo(taskTag, groupName, itemName);
            }
            // Finders are asked in list order and the first non-null node wins; here groupName may
            // still be null, and each finder receives _defaultGroupName separately to resolve it.
            for (var i = 0; i < dataFinderSize; i++)
            {
                DynamicDataNode dataItem = dataFinders[i].findItem(taskTag, groupName, itemName,_defaultGroupName);
                if (dataItem != null)
                {
                    return dataItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据给定的标识查找动态数据项
        /// </summary>
        /// <param name="taskTag">任务标记</param>
        /// <param name="groupName">特定的所属一级解析器名称，为空是使用缺省名称</param>
        /// <param name="rowCoord">数据项行坐标</param>
        /// <param name="colCoord">数据项列坐标</param>
        /// <returns>寻址到的动态数据节点，找不到时返回null</returns>
        public DynamicDataNode findDynamicData(int taskTag, String groupName, int rowCoord, int colCoord)
        {
            // Unlike the name overload, a null group is replaced by the default before it is
            // recorded or passed to any finder.
            if (groupName == null)
            {
                groupName = _defaultGroupName;
            }
            if (traceDynamicDataInfo)
            {
                if (lastDynamicDataInfo.isValid)
                {
                    var hdi = lastPrevDynamicDataInfo;
                    lastPrevDynamicDataInfo = lastDynamicDataInfo;
                    lastDynamicDataInfo = hdi;
                }
                lastDynamicDataInfo.setInfo(taskTag, groupName, rowCoord, colCoord);
            }
            // First non-null answer wins; null means no registered finder knows the coordinate
            // pair.
            for (var i = 0; i < dataFinderSize; i++)
            {
                DynamicDataNode dataItem = dataFinders[i].findItem(taskTag, groupName, rowCoord, colCoord);
                if (dataItem != null)
                {
                    return dataItem;
                }
            }
            return null;
        }

        /// <summary>
        /// 返回当前活动数据所能使用的全部行列坐标
        /// </summary>
        /// <param name="groupName">特定的所属一级解析器名称，为空是使用缺省名称</param>
        /// <returns>当前活动中所使用的格式对象</returns>
        public IntList[] findAllColRows(int taskTag, String groupName)
        {
            // A null group becomes the default before any finder is asked.
            if (groupName == null)
            {
                groupName = _defaultGroupName;
            }
            for (var i = 0; i < dataFinderSize; i++)
            {
                // The first finder that returns a pair wins; scanForLoopRanges reads element 0 as
                // row coordinates and element 1 as column coordinates.
                var range = dataFinders[i].findAllColRows(taskTag, groupName);
                if (range != null)
                {
                    return range;
                }
            }
            return null;
        }

        /// <summary>
        /// 返回指定列坐标对应的全部的行坐标
        /// </summary>
        /// <param name="taskTag">特定的任务标记</param>
        /// <param name="groupName">特定的所属一级解析器名称，为空是使用缺省名称</param>
        /// <param name="colCoord">列坐标</param>
        /// <returns>当前活动用户指定栏中使用的全部行坐标</returns>
        public IntList findMatchRows(int taskTag, String groupName, int colCoord)
        {
            if (groupName == null)
            {
                groupName = _defaultGroupName;
            }
            for (var i = 0; i < dataFinderSize; i++)
            {
                // First non-null row list wins; null when no finder knows the column, which
                // scanForLoopRanges treats as "no restriction from this item".
                var range = dataFinders[i].findMatchRows(taskTag, groupName, colCoord);
                if (range != null)
                {
                    return range;
                }
            }
            return null;
        }

        /// <summary>
        /// 返回指定行坐标对应的全部的列坐标
        /// </summary>
        /// <param name="taskTag">特定的任务标记</param>
        /// <param name="groupName">特定的所属一级解析器名称，为空是使用缺省名称</param>
        /// <param name="rowCoord">行坐标</param>
        /// <returns>当前活动用户指定栏中使用的全部行坐标</returns>
        public IntList findMatchCols(int taskTag, String groupName, int rowCoord)
        {
            if (groupName == null)
            {
                groupName = _defaultGroupName;
            }
            for (var i = 0; i < dataFinderSize; i++)
            {
                // First non-null column list wins; null when no finder knows the row, and
                // scanForLoopRanges then leaves its current column range unchanged.
                var range = dataFinders[i].findMatchCols(taskTag, groupName, rowCoord);
                if (range != null)
                {
                    return range;
                }
            }
            return null;
        }

        /// <summary>
        /// 注册一个优先解析器
        /// </summary>
        /// <param name="parser">需要注册的优先解析器</param>
        public void registerPriorityParser(LocalParser parser)
        {
            // Null is ignored and duplicates are not checked, so a parser registered twice is
            // asked twice per token.
            if (parser != null)
            {
                priorityParsers.Add(parser);
            }
        }

        /// <summary>
        /// 注销一个优先解析器
        /// </summary>
        /// <param name="parser">需要注销的优先解析器</param>
        public void unregisterPriorityParser(LocalParser parser)
        {
            // List.Remove drops only the first occurrence, and removing a parser that is not in
            // the list does nothing.
            if (parser != null)
            {
                priorityParsers.Remove(parser);
            }
        }

        /// <summary>
        /// 优先解析出符合特定条件的结点
        /// </summary>
        /// <param name="sign">表达式文本符号</param>
        /// <param name="perviousNode">前操作数结点</param>
        /// <param name="parser1">私有解析器</param>
        /// <param name="parser2">私有解析器</param>
        /// <returns>符合条件的解析结点</returns>
        public Node processAsPriority(string sign, Node perviousNode, LocalParser parser1, LocalParser parser2)
        {
            Node node;
            // Order is parser1, then the registered priority parsers oldest first, then parser2;
            // the first non-null node ends the search, and null sends processAsNode on to its
            // built-in rules.
            if (parser1 != null)
            {
                // Each LocalParser receives this parser and the shared token list, so it may move
                // the cursor itself; sign is the alias-translated, upper-cased token text.
                node = parser1.parseNext(this, expressionTokens, sign, perviousNode);
                if (node != null)
                {
                    return node;
                }
            }
            // size is read once before the loop, so parsers registered during this call are not
            // asked for the current token.
            for (int i = 0, size = priorityParsers.Count; i < size; i++)
            {
                var parser = priorityParsers[i];
                node = parser.parseNext(this, expressionTokens, sign, perviousNode);
                if (node != null)
                {
                    return node;
                }
            }
            if (parser2 != null)
            {
                node = parser2.parseNext(this, expressionTokens, sign, perviousNode);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 注册一个突出解析器
        /// </summary>
        /// <param name="parser">需要注册的突出解析器</param>
        public void registerSubstituteParser(LocalParser parser)
        {
            if (parser != null)
            {
                substituteParsers.Add(parser);
            }
        }


        /// <summary>
        /// 注销一个突出解析器
        /// </summary>
        /// <param name="parser">需要注销的优先解析器</param>
        public void unregisterSubstituteParser(LocalParser parser)
        {
            if (parser != null)
            {
                substituteParsers.Remove(parser);
            }
        }

        /// <summary>
        /// 突出解析出符合特定条件的结点
        /// </summary>
        /// <param name="sign">表达式文本符号</param>
        /// <param name="perviousNode">前操作数结点</param>
        /// <param name="parser1">私有解析器</param>
        /// <param name="parser2">私有解析器</param>
        /// <returns>符合条件的解析结点</returns>
        public Node processAsSubstitute(string sign, Node perviousNode, LocalParser parser1, LocalParser parser2)
        {
            Node node;
            // Substitute order is parser1, then registered substitute parsers newest first, then
            // parser2. processAsNode calls this only after every built-in rule has declined the
            // token, and a null result ends the current sub-expression.
            if (parser1 != null)
            {
                node = parser1.parseNext(this, expressionTokens, sign, perviousNode);
                if (node != null)
                {
                    return node;
                }
            }
            // Walking from the end makes the most recently registered substitute parser take
            // precedence over older ones.
            for (var i = substituteParsers.Count - 1; i >= 0; i--)
            {
                var parser = substituteParsers[i];
                node = parser.parseNext(this, expressionTokens, sign, perviousNode);
                if (node != null)
                {
                    return node;
                }
            }
            if (parser2 != null)
            {
                node = parser2.parseNext(this, expressionTokens, sign, perviousNode);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        #endregion

        /// <summary>
        /// 根据当前对象创建一个克隆体，包含父接口中的基本属性的克隆。
        /// </summary>
        /// <returns>克隆的分析器</returns>
        public Parser cloneSettings()
        {
            // NewInstance lets a derived parser clone into its own type; the syntax object is
            // shared, not copied.
            var clone = NewInstance();
            clone.DefaultTaskId = DefaultTaskId;
            clone._defaultGroupName = _defaultGroupName;
            clone._externalInfo = _externalInfo;
            // The size is copied together with the list contents so the clone scans the same
            // finders; the lists are new objects, so later registrations on either parser do not
            // affect the other.
            clone.dataFinderSize = dataFinderSize;
            clone.dataFinders.AddRange(dataFinders);
            clone.priorityParsers.AddRange(priorityParsers);
            clone.substituteParsers.AddRange(substituteParsers);
            // The clone receives the same coordinate objects, so parseDataItems run on the clone
            // by parseCheckExpression binds row and column wildcards to the current pass's
            // coordinates.
            clone.currentRowCoord = currentRowCoord;
            clone.currentColCoord = currentColCoord;
            return clone;
        }

        /// <summary>
        /// Factory used by cloneSettings; a derived parser overrides it so clones have its own
        /// type. The default result is a plain Parser sharing this parser's syntax.
        /// </summary>
        protected virtual Parser NewInstance()
        {
            return new Parser(syntax);
        }

        /// <summary>
        /// 分析当前的表达式文本，生成一个表达式对象
        /// </summary>
        /// <param name="expression">公式表达式文本</param>
        /// <returns>公式表达式树，分析失败时返回null</returns>
        public Expression parseExpression(string expression)
        {
            // isParsing is per instance, so a nested call on the same parser while it is already
            // parsing throws instead of overwriting expressionTokens; nested work uses a clone, as
            // parseCheckExpression does.
            if (isParsing)
            {
                throw new ExpressionException("当前解析没有完成，解析器不支持重入");
            }
            isParsing = true;
            try
            {
                // Wildcard coordinates are cleared, so a plain expression that uses a wildcard
                // fails with the "cannot use row wildcard" error instead of binding to a
                // coordinate left over from an earlier calculation or check parse.
                currentRowCoord = null;
                currentColCoord = null;
                if (expression == null)
                {
                    // Null text returns null, and the finally still clears isParsing.
                    return null;
                }
                var exp = new Expression(expression);
                _expression = expression;
                // A fresh token list replaces any earlier one; every process method reads and
                // moves this shared cursor.
                expressionTokens = syntax.tokenize(expression);
                try
                {
                    // isAssign is false, so "=" is resolved to the equality operator and
                    // assignment operators are not chosen.
                    processAsExpression(exp, false);
                }
                catch (ExpressionException e)
                {
                    // Only errors that carry a Token are rewritten: the message gains the whole
                    // expression, the token's Position and the source slice from startPos to
                    // stopPos. In "A + BCD", a token with startPos 4 and stopPos 7 quotes 〖BCD〗.
                    if (e.ErrorToken is Token)
                    {
                        var token = (Token)e.ErrorToken;
                        var s = "【" + expression + "】位置(" + token.Position + ")错误，";
                        s += "\n〖" + expression.Substring(token.startPos, token.stopPos - token.startPos) + "〗" + e.Message;
                        var ex = new ExpressionException(s, e);
                        e = ex;
                    }
                    // The rewritten exception keeps the original as its inner exception; errors
                    // without a Token are rethrown unchanged.
                    throw e;
                }
                return exp;
            }
            finally
            {
                isParsing = false;
            }
        }

        /// <summary>
        /// 分析当前的表达式文本，生成一个求知表达式对象
        /// </summary>
        /// <param name="expression">公式表达式文本</param>  
        /// <returns>求知表达式树，分析失败时返回null</returns>
        public Expression parseEvalExpression(string expression)
        {
            // Goes through parseExpression, so the re-entrancy guard and the message rewriting
            // apply; afterwards the result is checked for being a value.
            var exp = parseExpression(expression);
            if (exp == null)
            {
                return exp;
            }
            if (exp.IsEmpty)
            {
                // Text with nothing to evaluate, such as only a comment, becomes the null-string
                // constant, so its type passes the value check below.
                exp.MainNode = StaticDataNode.NULL_STRING;
            }
            // Statements such as assignments give VOID and are rejected, as are trees whose type
            // cannot be resolved.
            if (exp.GetResultType() == DataType.VOID || exp.GetResultType() == DataType.UNKNOWN)
            {
                throw new ParseException("不是有效的求值表达式");
            }
            return exp;
        }

        /// <summary>
        /// 分析当前的表达式文本，生成一个条件表达式对象
        /// </summary>
        /// <param name="expression">公式表达式文本</param>        
        /// <returns>条件表达式树，分析失败时返回null</returns>
        public Expression parseCondExpression(string expression)
        {
            var exp = parseExpression(expression);
            if (exp == null)
            {
                return exp;
            }
            if (exp.IsEmpty)
            {
                // An empty condition counts as always true: "" or "// note" yields BOOL_TRUE as
                // the main node.
                exp.MainNode = StaticDataNode.BOOL_TRUE;
            }
            // Any non-BOOL result is rejected, so "1+1" fails even though it parses.
            if (exp.GetResultType() != DataType.BOOL)
            {
                throw new ParseException("不是有效的条件表达式");
            }
            return exp;
        }

        /// <summary>
        /// 分析当前的表达式文本，根据是否存在循环运算，返回有效的公式表达式对象。
        /// </summary>
        /// <param name="expression">公式表达式文本</param>        
        /// <returns>公式表达式集（至少包含一个无效的表达式），如果公式不可解析将生成ExpressionException异常</returns>
        /// <exception cref="ParseException">当分析器没有成功定位表达式或表达式本身就是无效表达式时抛出此异常，有关详细错误说明参见异常说明</exception>
        public List<Expression> parseCalcExpression(string expression)
        {
            // Same single-entry guard as parseExpression; the loop below calls processAsExpression
            // directly and never re-enters through a public entry point.
            if (isParsing)
            {
                throw new ExpressionException("当前解析没有完成，解析器不支持重入");
            }
            isParsing = true;
            try
            {
                // One expression per coordinate pair that produced a statement; the list can be
                // empty when every pass is skipped or blank.
                var exps = new List<Expression>(1);
                _expression = expression;
                expressionTokens = syntax.tokenize(expression);
                // The scan moves the token cursor, and processAsExpression rewinds with
                // moveBeforeFirst at the start of each pass, so one token list serves all passes.
                var loopRanges = scanForLoopRanges();
                // A null range means that dimension has no loop and runs once with a null
                // coordinate. Rows {1,2,3} with columns null give three passes with
                // currentColCoord null.
                int rows = loopRanges[0] == null ? 1 : loopRanges[0].Count;
                int cols = loopRanges[1] == null ? 1 : loopRanges[1].Count;
                for (var i = 0; i < rows; i++)
                {
                    // A fresh IntData is made for each row pass, and processAsDynamicData binds it
                    // to the row wildcard of that pass's tree.
                    currentRowCoord = loopRanges[0] != null ? new IntData(loopRanges[0][i]) : null;
                    for (var j = 0; j < cols; j++)
                    {
                        currentColCoord = loopRanges[1] == null ? null : new IntData(loopRanges[1][j]);
                        var exp = new Expression(expression);
                        try
                        {
                            // isAssign is true, so "=" resolves to assignment; the result must be
                            // a VOID statement whose calcTestWrite succeeds.
                            processAsExpression(exp, true);
                            // A pass with nothing to run, such as only comments, adds no
                            // expression.
                            if (exp.IsEmpty)
                            {
                                continue;
                            }
                            // A value expression like "1+2", or an assignment that fails
                            // calcTestWrite, is rejected for the whole call.
                            if (exp.GetResultType() != DataType.VOID || !exp.calcTestWrite())
                            {
                                throw new ParseException("【" + expression + "】不是有效的运算表达式");
                            }
                        }
                        catch (DataItemDoesNotExistException)
                        {
                            // A data item missing at this coordinate silently drops just this
                            // pass; the loop goes on with the next column.
                            continue;
                        }
                        catch (ExpressionException e)
                        {
                            if (e.ErrorToken is Token)
                            {
                                var token = (Token)e.ErrorToken;
                                var s = "【" + expression + "】位置(" + token.Position + ")错误，";
                                s += "\n〖" + expression.Substring(token.startPos, token.stopPos - token.startPos) + "〗" + e.Message;
                                var ex = new ExpressionException(s, e);
                                e = ex;
                            }
                            throw e;
                        }
                        // Reached only by non-empty statements that passed the checks above.
                        exps.Add(exp);
                    }
                }
                return exps;
            }
            finally
            {
                isParsing = false;
            }
        }

        /// <summary>
        /// 分析当前的表达式文本，根据是否存在循环运算，返回有效的公式表达式对象。
        /// </summary>
        /// <param name="expression">公式表达式文本</param>
        /// <param name="dataItems">审核关联指标</param>       
        /// <returns>公式表达式集（至少包含一个无效的表达式），如果公式不可解析将生成ExpressionException异常</returns>
        /// <exception cref="ParseException">当分析器没有成功定位表达式或表达式本身就是无效表达式时抛出此异常，有关详细错误说明参见异常说明</exception>
        public List<Expression> parseCheckExpression(string expression, string dataItems)
        {
            if (isParsing)
            {
                throw new ExpressionException("当前解析没有完成，解析器不支持重入");
            }
            isParsing = true;
            try
            {
                var exps = new List<Expression>(1);
                _expression = expression;
                expressionTokens = syntax.tokenize(expression);
                // Same range scan as the calculation path; each pass below produces at most one
                // CheckExpression.
                var loopRanges = scanForLoopRanges();
                int rows = loopRanges[0] == null ? 1 : loopRanges[0].Count;
                int cols = loopRanges[1] == null ? 1 : loopRanges[1].Count;
                for (var i = 0; i < rows; i++)
                {
                    currentRowCoord = loopRanges[0] != null ? new IntData(loopRanges[0][i]) : null;
                    for (var j = 0; j < cols; j++)
                    {
                        currentColCoord = loopRanges[1] == null ? null : new IntData(loopRanges[1][j]);
                        // CheckExpression is built per pass so each carries its own tree, item
                        // list, rewritten text and WildcardValue.
                        var exp = new CheckExpression(expression);
                        try
                        {
                            // isAssign is false here: in a check formula "=" compares.
                            processAsExpression(exp, false);
                        }
                        catch (DataItemDoesNotExistException)
                        {
                            // A missing data item at this coordinate skips the pass, as in the
                            // calculation loop.
                            continue;
                        }
                        catch (ExpressionException e)
                        {
                            if (e.ErrorToken is Token)
                            {
                                var token = (Token)e.ErrorToken;
                                var s = "【" + expression + "】位置(" + token.Position + ")错误，";
                                s += "\n〖" + expression.Substring(token.startPos, token.stopPos - token.startPos) + "〗" + e.Message;
                                var ex = new ExpressionException(s, e);
                                e = ex;
                            }
                            throw e;
                        }
                        // Blank passes are skipped before the type check, so a comment-only
                        // formula returns an empty list.
                        if (exp.IsEmpty)
                        {
                            continue;
                        }
                        // Any non-BOOL result aborts the whole call rather than just this pass.
                        if (exp.GetResultType() != DataType.BOOL)
                        {
                            throw new ParseException("【" + expression + "】不是有效的审核表达式");
                        }
                        // Without explicit item text the expression derives its items itself;
                        // otherwise the item text is rewritten for this pass and parsed on a
                        // clone, because this instance is still marked isParsing and
                        // parseDataItems replaces expressionTokens and _expression.
                        if (string.IsNullOrEmpty(dataItems))
                        {
                            exp.generateDataItems(this);
                        }
                        else
                        {
                            // Wildcards in the item text get this pass's coordinates before
                            // parsing, matching the rewritten expression text below.
                            var ditems = ModifieExpression(dataItems);
                            // The clone shares finders, parsers and the current coordinate
                            // objects, so wildcards in the item text bind the same way as in the
                            // formula.
                            var sub = cloneSettings();
                            sub.parseDataItems(exp, ditems);
                        }
                        // The stored text has concrete coordinates in place of wildcards and
                        // trailing brace ranges removed, so it reads as the single check for this
                        // pass.
                        exp.Expression = ModifieExpression(exp.Expression);
                        // Records "row,col" with 0 for an absent dimension; a row loop at 4
                        // without a column loop gives "4,0".
                        exp.WildcardValue = $"{(currentRowCoord == null ? "0" : currentRowCoord.AsString)},{(currentColCoord == null ? "0" : currentColCoord.AsString)}";
                        exps.Add(exp);
                    }
                }
                return exps;
            }
            finally
            {
                isParsing = false;
            }
        }

        /// <summary>
        /// 修改公式表达式文本
        /// </summary>
        /// <param name="expression">需要修改的公式表达式文本</param>
        /// <returns>修改后的公式表达式文本</returns>
        public string ModifieExpression(string expression)
        {
            // Replacement works on raw text, not tokens, so the patterns are matched anywhere in
            // the string, including inside quoted literals.
            expression = expression.Trim();
            if (currentColCoord != null && currentRowCoord != null)
            {
                // The full "[*]" form is handled first when both coordinates exist: with row 3 and
                // column 7 it becomes "[3,7]"; the partial rules below then turn "[*,5]" into
                // "[3,5]" and "[2,*]" into "[2,7]".
                expression = expression.Replace("[*]", $"[{currentRowCoord.AsInt},{currentColCoord.AsInt}]");
            }
            if (currentRowCoord != null)
            {
                // Runs even when the column is null, so with only a row loop at 4 "[*,5]" becomes
                // "[4,5]".
                expression = expression.Replace("[*", $"[{currentRowCoord.AsInt}");
            }
            if (currentColCoord != null)
            {
                // Both "*]" and ",*" are replaced, so a column wildcard is substituted whether "]"
                // or another modifier follows: with column 7, "[2,*,x]" becomes "[2,7,x]".
                expression = expression.Replace("*]", $"{currentColCoord.AsInt}]");
                expression = expression.Replace(",*", $",{currentColCoord.AsInt}");
            }
            // At most two trailing brace groups are cut: "A=1 {1~3}{2,4}" loses "{2,4}" and then
            // "{1~3}", leaving "A=1 " with its trailing space.
            if (expression.EndsWith("}"))
            {
                int start = expression.LastIndexOf('{');
                // start > 0 keeps a text whose only brace group begins at index 0, so "{1~3}"
                // alone is returned unchanged.
                if (start > 0)
                {
                    expression = expression.Substring(0, start);
                }
                if (expression.EndsWith("}"))
                {
                    start = expression.LastIndexOf('{');
                    if (start > 0)
                    {
                        expression = expression.Substring(0, start);
                    }
                }
            }
            return expression;
        }

        /// <summary>
        /// 函数结点生成器
        /// </summary>
        /// <param name="token">公式表达式文本符</param>
        /// <param name="function">函数对象</param>
        /// <param name="parameters">函数参数表列结点</param>
        /// <returns>函数结点</returns>
        /// <exception cref="ParseException">当参数类型无效时抛出此异常</exception>
        protected virtual Node createFunctionNode(Token token, Function function, NodeList parameters)
        {
            FunctionNode node = null;
            // A function that implements FunctionNodeCreator may build its own node; a null from
            // it falls back to a plain FunctionNode with the same parameters.
            if (function is FunctionNodeCreator)
            {
                node = ((FunctionNodeCreator)function).createFunctionNode(token, function, parameters);
            }
            for (int i = 0, size = parameters.Count; i < size; i++)
            {
                var param = parameters[i];
                // Every parameter token is asked to take its text from CurrentExpression,
                // whichever way the node is created.
                param.Token.retrieveData(CurrentExpression);
            }
            if (node == null)
            {
                node = new FunctionNode(token, function)
                {
                    Parameters = parameters
                };
            }
            // InitNode receives the parser, so the node can use its lookups and settings; it runs
            // for custom and plain nodes alike.
            node.InitNode(this);
            return node;
        }


        /// <summary>
        /// 表达式分析前执行的方法
        /// </summary>
        /// <param name="exprNode">表达式文本节点</param>
        protected void beforeExpressionParse(Expression exprNode)
        {
            // Resets the sequence-tracking state so sequential operators compare only data lookups
            // made within this expression.
            traceDynamicDataInfo = true;
            lastDynamicDataInfo.clearInfo();
            lastPrevDynamicDataInfo.clearInfo();
            // SetExpresionVariables records variable codes into this object; afterExpressionParse
            // clears it.
            _currentExpression = exprNode;
        }

        /// <summary>
        /// 表达式分析后执行的方法
        /// </summary>
        /// <param name="exprNode">表达式文本节点</param>
        /// <param name="hasError">分析时是否发生错误</param>
        protected void afterExpressionParse(Expression exprNode, bool hasError)
        {
            // Runs from processAsExpression's finally, so the reference is dropped after success
            // and failure alike.
            _currentExpression = null;
        }

        /// <summary>
        /// 表达式中使用到变量
        /// </summary>
        /// <param name="node">变量解析结点</param>
        private void SetExpresionVariables(VariableDataNode node)
        {
            // A node whose type is exactly VariableDataNode returns early; only derived node types
            // are recorded.
            if (node.GetType() == _variableDataNode)
            {
                return;
            }
            if (_currentExpression != null)
            {
                // VarCodes is created lazily on the first recorded variable.
                if (_currentExpression.VarCodes == null)
                {
                    _currentExpression.VarCodes = new List<string>();
                }
                IList<string> ls = _currentExpression.VarCodes;
                // Codes are appended per occurrence with no duplicate check, so a variable used
                // twice appears twice.
                ls.Add(node.VarCode);
            }
        }

        /// <summary>
        /// 将当前表达式文本文字作为表达式来分析
        /// </summary>
        /// <param name="exprNode">表达式节点对象</param>
        /// <param name="isAssign">是否允许表达式出现计算赋值</param>
        /// <exception cref="ExpressionException">当分析器在分析表达式发生错误时抛出此异常，详细规则参见异常说明</exception>
        protected void processAsExpression(Expression exprNode, bool isAssign)
        {
            // hasError stays true unless all tokens were consumed, and is handed to
            // afterExpressionParse in finally.
            var hasError = true;
            // Taken from the Expression's own token, which is the text the Expression was built
            // from.
            _expression = exprNode.Token.data;
            beforeExpressionParse(exprNode);
            try
            {
                // Rewinds so every pass starts at the first token even after scanForLoopRanges or
                // an earlier pass moved the cursor; processAsNode begins by advancing.
                expressionTokens.moveBeforeFirst();
                // processAsNode stops at the first token no rule accepts, such as "{" or a "//"
                // comment, and leaves it as Current for the loop below.
                var mainNode = processAsNode(isAssign, null, null, null, null);
                exprNode.MainNode = mainNode;
                var exprToken = expressionTokens.Current;
                // Only loop ranges and "//" comments may follow the main tree; "1+2 {1~3}" parses
                // 1+2 and then skips through "}".
                while (exprToken != null)
                {
                    if ("{".Equals(exprToken.data))
                    {
                        skipLoopRange();
                    }
                    else if (exprToken.data.StartsWith("//"))
                    {
                        processAsComment();
                    }
                    else
                    {
                        // Any other leftover token, for example an unmatched ")", fails the whole
                        // expression.
                        throw new ParseException(exprToken, "无法识别的符号");
                    }
                    exprToken = expressionTokens.moveNextAndSkipSpaces();
                }
                hasError = false;
                // Reached only after every token was consumed without error.
                exprNode.FullExpressionConfer();
            }
            finally
            {
                afterExpressionParse(exprNode, hasError);
            }
        }


        /// <summary>
        /// 将当前表达式文本文字作为分析树来分析
        /// </summary>
        /// <param name="isAssign">是否允许表达式出现计算赋值</param>
        /// <param name="priorityParser1">优先解析器</param>
        /// <param name="priorityParser2">优先解析器</param>
        /// <param name="substituteParser1">突出解析器</param>
        /// <param name="substituteParser2">突出解析器</param>
        /// <returns>地址值节点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsNode(bool isAssign, LocalParser priorityParser1, LocalParser priorityParser2, LocalParser substituteParser1, LocalParser substituteParser2)
        {
            // Operands and operators are gathered in source order in nodeList, and
            // buildOperationTree applies precedence at the end. Brackets, function arguments, IF
            // branches and item labels call this method again on the same token list; each call
            // stops at a token it cannot accept and leaves it as Current for the caller.
            Node node = null;
            Node lastNode = null;
            NodeTreeBuilder nodeList = new NodeTreeBuilder();
            Token token = null;
            var breakLoop = false;
            while (!breakLoop)
            {
                // Spaces are skipped; null means end of input, which ends this sub-expression
                // normally.
                token = expressionTokens.moveNextAndSkipSpaces();
                if (token == null)
                {
                    break;
                }
                // Aliases are resolved after upper-casing, so "如果" and "if" both become "IF";
                // every built-in rule below compares against this translated text.
                var currToken = syntax.translate(token.data.ToUpper());
                // Peeking at the next non-space token tells a call "name(" from an item "name["
                // without moving the cursor.
                var nextToken = expressionTokens.NextNonSpace;
                //首先在优先解析器中查找
                node = processAsPriority(currToken, lastNode, priorityParser1, priorityParser2);
                // FunctionSignParameterParser is removed from the registered priority list after
                // every token; removing it when absent does nothing.
                unregisterPriorityParser(FunctionSignParameterParser.INSTANCE);
                if (node == null)
                {
                    // Operator text counts as binary only after an operand; at the start or after
                    // another operator it reaches the later findOperator branch, where prefix
                    // variants are chosen.
                    var operatorPossible = lastNode != null && !(lastNode is OperatorNode);
                    if ("(".Equals(currToken))
                    {
                        // processAsBracket consumes through the matching ")" and leaves the cursor
                        // on it.
                        node = processAsBracket();
                    }
                    else if ("[".Equals(currToken))
                    {
                        node = processAsDynamicData(null, lastNode);
                    }
                    else if ("\"".Equals(currToken))
                    {
                        node = processAsString();
                    }
                    else if ("'".Equals(currToken))
                    {
                        node = processAsDate();
                    }
                    else if ("/*".Equals(currToken) || "/**".Equals(currToken))
                    {
                        // Block comments produce no node, so nothing is appended and lastNode
                        // stays as it was.
                        processAsComment();
                    }
                    else if (KeyWords.Contains(currToken))
                    {
                        // Only IF, THEN, ELSE, TRUE and FALSE are handled here; aliases were
                        // already translated above.
                        if ("IF".Equals(currToken))
                        {
                            node = processAsIfThenElse(isAssign);
                        }
                        else if ("THEN".Equals(currToken) || "ELSE".Equals(currToken))
                        {
                            // THEN and ELSE end this sub-expression and stay Current, which
                            // processAsIfThenElse then checks.
                            breakLoop = true;
                        }
                        else if ("TRUE".Equals(currToken))
                        {
                            node = new StaticDataNode(token, BoolData.TRUE);
                        }
						else if ("FALSE".Equals(currToken))
                        {
                            node = new StaticDataNode(token, BoolData.FALSE);
                        }
                    }
                    else if (operatorPossible && syntax.findOperator(currToken) != null)
                    {
                        // When the same text is also a function, an operator after an operand wins
                        // over the call.
                        node = processAsOperator(currToken, lastNode, isAssign);
                    }
                    else if ("(".Equals(nextToken) && syntax.findFunction(currToken) != null)
                    {
                        // A name counts as a function only when "(" follows; without it the name
                        // falls through and may end the sub-expression.
                        node = processAsFunction(currToken);
                    }
                    else if (StringHelper.isSymbol(currToken) && "[".Equals(nextToken))
                    {//动态数据项
                        // A plain symbol right before "[" is passed as the item's prefix, so
                        // "G[1,2]" looks up item 1,2 in group G.
                        node = processAsDynamicData(currToken, lastNode);
                    }
                    else if (syntax.findOperator(currToken) != null)
                    {
                        // Reached when no operand precedes, as with the "-" in "2*-3";
                        // processAsOperator then narrows to prefix variants.
                        node = processAsOperator(currToken, lastNode, isAssign);
                    }
                    else if (isNumberOrE(currToken))
                    {
                        // isNumberOrE accepts the leading digits and an exponent letter;
                        // processAsNumber reads a following "." fraction and signed exponent
                        // itself.
                        node = processAsNumber();
                    }
                    else
                    {
                        // Last resort; null sets breakLoop and leaves this token, such as ")" or
                        // ",", for the enclosing call.
                        node = processAsSubstitute(currToken, lastNode, substituteParser1, substituteParser2);
                        breakLoop = node == null;
                    }
                }
                // node equals lastNode when a related item was attached to the previous item and
                // that item was returned, so it is not appended again.
                if (node != null && node != lastNode)
                {//将新生成的结点连接到队列上
                    // After a single resolved sequential operator, the operand before it, the
                    // operator and the new operand may be expanded by buildSequentialNode; the
                    // result replaces the operator entry before the new operand is appended.
                    if (lastNode is OperatorNode && !(lastNode is CandidateOperatorsNode) && ((OperatorNode)lastNode).Operator.isSequentialOperator())
                    {
                        Node llNode = nodeList.Count >= 1 ? nodeList[nodeList.Count - 2] : null;
                        Node bufNode = buildSequentialNode(llNode, (OperatorNode)lastNode, node);
                        if (bufNode != lastNode)
                        {
                            nodeList.replace(nodeList.Count - 1, bufNode);
                        }
                    }
                    // lastNode always refers to the node most recently appended, which decides
                    // binary versus prefix operators for the next token.
                    nodeList.append(node);
                    lastNode = node;
                }
                // Checked on every token, but only derived VariableDataNode types are recorded
                // (see SetExpresionVariables).
                if (node is VariableDataNode)
                {
                    SetExpresionVariables((VariableDataNode)node);
                }
            }

            var finalValueMayMiss = false;
            // finalValueMayMiss tells whether a failure points to an unrecognised name rather than
            // a missing operand.
            var tree = nodeList.buildOperationTree(ref finalValueMayMiss);
            if (tree == null)
            {
                // An unrecognised name is reported at the stopping token; otherwise the error
                // points at the last node appended, as for "1+" with no right operand.
                if (finalValueMayMiss && token != null)
                {
                    throw new ParseException(token, "不可识别的函数或操作符");
                }
                throw new ParseException(lastNode, "缺少右操作数");
            }
            return tree;
        }

        /// <summary>
        /// 将当前表达式文本文字作为括号结点来分析
        /// </summary>
        /// <returns>括号结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsBracket()
        {
            // A copy of the "(" token, widened with union to cover the whole bracket for error
            // positions.
            var textToken = new Token(expressionTokens.Current); // 括号前的括号文字
            //括号内的表达式文字
            var mainNode = processAsNode(false, null, null, null, null);
            var token = expressionTokens.Current; // 括号后的括号文字
            if (token != null)
            {
                textToken.union(token);
            }
            // End of input or any other stopping token, as in "(1+2]", means the bracket is not
            // closed.
            if (token == null || !")".Equals(token.data))
            {
                throw new ParseException(textToken, "括号没有闭合");
            }
            // The cursor stays on ")", and the caller's next moveNextAndSkipSpaces steps past it.
            return new BracketNode(textToken)
            {
                MainNode = mainNode
            };
        }

        /// <summary>
        /// 将当前表达式文本文字作为IF...THEN...ELSE结点来分析
        /// </summary>
        /// <param name="isAssign">允许表达式出现计算赋值</param>
        /// <returns>IF...THEN...ELSE结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsIfThenElse(bool isAssign)
        {
            Token textToken = new Token(expressionTokens.Current);
            // isAssign is false, so "=" in the condition compares; the parse stops at THEN, which
            // stays Current.
            var condNode = processAsNode(false, null, null, null, null); // 条件表达式
            if (condNode == null)
            {
                throw new ParseException("IF关键字后缺少条件表达式");
            }
            textToken.union(condNode.Token);
            // A condition such as "IF 1 THEN ..." is rejected because its result is INT, not BOOL.
            if (condNode.GetResultType() != DataType.BOOL)
            {
                throw new ParseException(condNode.Token, "IF关键字后边必须是条件表达式");
            }
            Token token = expressionTokens.Current;
            if(token!=null)
            {
                textToken.union(token);
            }
            // Compared after alias translation, so "那么" is accepted as THEN.
            if(token==null||!"THEN".Equals(syntax.translate(token.data.ToUpper())))
            {
                throw new ParseException(textToken, "IF语句缺少THEN关键字");
            }
            // Branches inherit isAssign, so in a calculation formula each branch may hold an
            // assignment.
            var thenNode = processAsNode(isAssign, null, null, null, null); // THEN表达式
            if (thenNode != null)
            {
                textToken.union(thenNode.Token);
            }
            Node elseNode = null; // ELSE表达式
            // After the THEN branch the current token is ELSE, another stopping token, or null at
            // end of input.
            token = expressionTokens.Current;
            if(token!=null&&"ELSE".Equals(syntax.translate(token.data.ToUpper())))
            {
                textToken.union(token);
                elseNode = processAsNode(isAssign, null, null, null, null);
                if (elseNode != null)
                {
                    textToken.union(elseNode.Token);
                }
            }
            // Steps back one token so the caller's next moveNextAndSkipSpaces lands on the token
            // that ended the IF, such as a ")" closing an enclosing bracket, instead of skipping
            // it.
            expressionTokens.movePreviousAndSkipSpaces();

            //生成并返回IF...THEN...ELSE树叶
            var ifNode = new IfThenElseNode(textToken);
            // elseNode stays null when no ELSE part follows.
            ifNode.setIfThenElse(condNode, thenNode, elseNode);
            return ifNode;
        }

        /// <summary>
        /// 将当前表达式文本文字作为操作符结点来分析
        /// </summary>
        /// <param name="operatorKey">操作符文本标识</param>
        /// <param name="prevNode">前一个分析的表达式树结点对象</param>
        /// <param name="isAssign">允许表达式出现计算赋值</param>
        /// <returns>操作符结点对象</returns>
        public Node processAsOperator(String operatorKey, Node prevNode, bool isAssign)
        {
            // A copy of the operator token becomes the token of whichever node is returned.
            var textToken = new Token(expressionTokens.Current); // 操作符关键字
            var operators = syntax.findOperator(operatorKey); // 通过标签取已注册的操作符
            // Text registered by exactly one operator needs no narrowing.
            if (operators.size() == 1)
            {
                return new OperatorNode(textToken, operators.get_Renamed(0));
            }
            //生成匹配的操作符，操作符使用参数扩展匹配
            ArrayList candidates = new ArrayList();
            // With several registrations, context narrows them: after an operand, those needing a
            // left operand; after an operator that needs a right operand, those that take only a
            // right operand. With no previous node nothing is narrowed and the candidate list
            // stays empty.
            if (prevNode != null)
            {
                if (prevNode == null || prevNode is OperatorNode)
                { //匹配操作数的优化
                    if (prevNode == null || !(prevNode is CandidateOperatorsNode) &&
                        ((prevNode as OperatorNode).Operator.needSuccOperand()))
                    { //当前操作符需要右操作数，两操作数都不能省略
                        for (int i = 0; i < operators.size(); i++)
                        {
                            var currOp = operators.get_Renamed(i);
                            if (!currOp.needPrevOperand() && currOp.needSuccOperand())
                                candidates.Add(currOp); //不需要左操作数
                        }
                    }
                }
                else
                { //匹配操作数的优化，前一个是可以省略两个操作数的操作符
                    for (var i = 0; i < operators.size(); i++)
                    {
                        var currOp = operators.get_Renamed(i);
                        if (currOp.needPrevOperand())
                            candidates.Add(currOp);  //需要左操作数
                    }
                }
            }

            // For "=" any narrowing is discarded: assignment variants are kept when isAssign is
            // true, equality variants otherwise.
            if (operatorKey == "=")
            {
                candidates.Clear();
                for (var i = 0; i < operators.size(); i++)
                {
                    var currOp = operators.get_Renamed(i);
                    if ((isAssign && currOp.isAssign()) || (!isAssign && currOp.isEqual()))
                    {
                        candidates.Add(currOp);
                    }
                }
            }
            // Exactly one candidate gives a plain OperatorNode.
            if (candidates.Count == 1)
            {
                return new OperatorNode(textToken, (Operator)candidates[0]);
            }
            // With zero or several candidates the node holds every registration for the text, not
            // just the candidates, and resolution is left to tree building.
            return new CandidateOperatorsNode(textToken, operators);
        }

        /// <summary>
        /// 将当前表达式文本文字作为函数结点来分析
        /// </summary>
        /// <param name="funcName">函数文本标识</param>      
        /// <returns>函数结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsFunction(String funcName)
        {
            // funcName is already alias-translated; textToken grows to cover the whole call for
            // error messages.
            var textToken = new Token(expressionTokens.Current); // 函数文本关键字
            var function = syntax.findFunction(funcName); // 通过标签取已注册的实际函数对象
            // Pushed before arguments are read and popped in finally even on error, so
            // FunctionStack depth matches the nesting of calls being parsed.
            _functionStack.Push(function);
            try
            {
                // processAsNode only calls this when "(" comes next; the check serves other
                // callers.
                Token token = expressionTokens.moveNextAndSkipSpaces(); // 函数的左括号
                if (token == null || !"(".Equals(token.data))
                {
                    if (token != null)
                    {
                        textToken.union(token);
                    }
                    throw new ParseException(textToken, "函数缺少左括号");
                }
                NodeList paramList = new NodeList(); // 实际参数
                // Declared parameters are parsed in order; each argument parse ends at "," or ")",
                // which stays Current.
                for (int i = 0, size = function.ParameterCount; i < size; i++)
                { //解析每个参数
                    Parameter param = function.getParameter(i);
                    // STRING parameters flagged isSign get FunctionSignParameterParser as first
                    // priority parser for their argument, as for the bare word 月 in
                    // DateDif(date(2005,2,1),date(2004,1,1),月).
                    FunctionSignParameterParser subParser = param.dataType == DataType.STRING && param.isSign ? FunctionSignParameterParser.INSTANCE : null;
                    var pnode = processAsNode(false, subParser, null, null, null); // 当前参数节点
                    paramList.append(pnode);
                    token = expressionTokens.Current;
                    // An empty argument yields the shared VoidNode.VOID, compared by reference,
                    // such as the middle one in "f(1,,3)"; it is allowed only when canOmit is set.
                    if (ReferenceEquals(pnode, VoidNode.VOID))
                    {
                        if (!param.canOmit)
                        {
                            if (token != null)
                            {
                                textToken.union(token);
                            }
                            throw new ParseException(textToken, "函数" + funcName + "参数" + param.name + "缺少或无法识别");
                        }
                    }
                    else if (param.dataType != DataType.VOID &&
                             !AbstractData.canAutoConvert(pnode.GetResultType(), param.dataType))
                    {
                        // Parameters typed VOID accept any argument type; otherwise the argument's
                        // type must auto-convert to the declared one.
                        throw new ParseException(pnode.Token, "函数" + funcName + "的参数" + param.name + "数据类型不匹配");
                    }
                    // ")" or end of input ends the loop early; missing trailing parameters are
                    // checked after the loop.
                    if (token == null || ")".Equals(token.data)) break;
                    if (!",".Equals(token.data))
                    {
                        textToken.union(token);
                        throw new ParseException(textToken, "字符〖" + token.data + "〗无法识别，需要逗号或右括号");
                    }
                }
                // For a function with no parameters the loop does not run, so the token after "("
                // is read here: "f()" passes, while "f(1)" reaches "1" and fails the ")" check
                // below.
                if (function.ParameterCount == 0)
                {
                    token = expressionTokens.moveNextAndSkipSpaces();
                }
                if (token == null)
                {
                    throw new ParseException(textToken, "函数没有正常结束，缺少右括号");
                }
                textToken.union(token);
                //对某些函数的最后参数进行特殊处理
                if (",".Equals(token.data))
                {
                    // A "," after all declared parameters means extra arguments; only functions
                    // marked IsInfiniteParameter accept them, and each one is checked against the
                    // last declared parameter, as in inlist with many values.
                    if (function.ParameterCount > 0 && !function.IsInfiniteParameter)
                    {
                        throw new ParseException(textToken, "函数包含多余的参数");
                    }
                    // Every extra argument is typed against this last declared parameter.
                    var param = function.getParameter(function.ParameterCount - 1);
                    while (true)
                    {
                        FunctionSignParameterParser subParser = param.dataType == DataType.STRING && param.isSign ? FunctionSignParameterParser.INSTANCE : null;
                        var pnode = processAsNode(false, subParser, null, null, null); // 当前参数节点
                        // Empty extra arguments are not appended, so "f(a,b,,c)" with extras
                        // passes only the non-empty ones.
                        if (!ReferenceEquals(pnode, VoidNode.VOID))
                        {
                            paramList.append(pnode);
                        }
                        if (param.dataType != DataType.VOID &&
                            !AbstractData.canAutoConvert(pnode.GetResultType(), param.dataType))
                        {
                            throw new ParseException(pnode.Token, "函数" + funcName + "的参数" + param.name + "数据类型不匹配");
                        }
                        token = expressionTokens.Current;
                        if (token == null) break;
                        if (")".Equals(token.data))
                        {
                            break;
                        }
                        if (",".Equals(token.data))
                        {
                            continue;
                        }
                        textToken.union(token);
                        throw new ParseException(textToken, "函数没有正常结束，缺少逗号或右括号");
                    }
                }
                // The call must end at ")", and the cursor stays on it for the caller.
                if (!")".Equals(token.data))
                {
                    throw new ParseException(textToken, "函数没有正常结束，缺少右括号");
                }
                // Missing trailing parameters become VOID when omittable, so the list always has
                // at least ParameterCount entries: f(a) for a two-parameter function whose second
                // may be omitted gets [a, VOID].
                for (int i = paramList.Count, size = function.ParameterCount; i < size; i++)
                {
                    var param = function.getParameter(i);
                    if (!param.canOmit)
                    {
                        throw new ParseException(textToken, "函数" + funcName + "的参数" + param.name + "没有默认值，不能省略");
                    }
                    paramList.append(VoidNode.VOID);
                }
                // createFunctionNode is virtual, so derived parsers can change how call nodes are
                // built.
                return createFunctionNode(textToken, function, paramList);
            }
            finally
            {
                _functionStack.Pop();
            }
        }

        /// <summary>
        /// 将当前表达式文本文字作为动态数据结点来分析。不同解析器可以重载方法，扩充 动态数据的解析能力。
        /// </summary>
        /// <param name="prefix">动态数据前边的前辍文字，在DefaultParser中没有使用前辍</param>
        /// <param name="previousNode">前面的已解析的相关的结点</param>    
        /// <returns>动态数据结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public virtual Node processAsDynamicData(String prefix, Node previousNode)
        {
            // Handles "[label]", "[row,col]" and "prefix[...]", each optionally followed by
            // comma-separated modifiers and a task tag "@n" after the closing bracket.
            Token textToken = new Token(expressionTokens.Current); // 数据项文本标识
            // Without a prefix the current token is already "["; with a prefix the current token
            // is the name and "[" comes next.
            Token token = prefix == null ? expressionTokens.Current : expressionTokens.moveNextAndSkipSpaces(); // 数据标识左中括号
            if (token == null || !"[".Equals(token.data))
            {
                if (token != null)
                {
                    textToken.union(token);
                }
                throw new ParseException(textToken, "数据项缺少左中括号");
            }
            NodeList extraSpecifications = new NodeList();// 动态数据项的修饰列表
            bool hasPrevious = false; //当前的动态数据是否是递进修饰
            // Set for the whole item, including label, coordinates and modifiers, so date literals
            // inside can fall back to bracketed expressions.
            this.inDynamicData = true;
            try
            {
                DynamicDataNode dataItem=null;
                // The label parse adds DynamicDataWildcardParser as first priority parser and
                // DynamicDataSignParser as first substitute parser, and stops at "," or "]".
                Node labelNode = processAsNode(false, DynamicDataWildcardParser.INSTANCE, null, DynamicDataSignParser.INSTANCE, null); // 数据项标识
                textToken.union(labelNode.Token);
                token = expressionTokens.Current;
                textToken.union(token);
                // Labels and coordinates are evaluated right away with GetResult to locate the
                // item, so they must not depend on other dynamic data.
                if (labelNode.ContainsDynamicData)
                {
                    throw new ParseException(labelNode.Token, "数据项标识或坐标只能使用常量表达式");
                }
                // A STRING label means lookup by name; an INT label followed by "," or "]" means
                // lookup by coordinates; anything else is an error.
                if (labelNode.GetResultType() == DataType.STRING)
                { //根据名称来查找数据项，数据项标识最后坐标允许为-999省略
                    if (labelNode.GetResult().isNull)
                    {
                        throw new ParseException(labelNode.Token, "数据项标识无效，不能为空");
                    }
                    // An item right after another item, with no prefix, is looked up relative to
                    // the previous one via findRelated and attached to it as RelatedNode below.
                    if (prefix == null && previousNode != null && previousNode is DynamicDataNode)
                    {//当前数据项前边存在递进数据项
                        textToken.union(previousNode.Token);
                        dataItem = ((DynamicDataNode)previousNode).findRelated(labelNode.GetResult().AsString);
                        hasPrevious = true;
                    }
                    else
                    {
                        // FindTaskTag scans ahead for "@n" after this item's closing bracket, and
                        // the prefix acts as the group name.
                        dataItem = findDynamicData(FindTaskTag(), prefix, labelNode.GetResult().AsString);
                    }
                    if (dataItem == null)
                    {
                        // DataItemDoesNotExistException lets the calculation and check loops skip
                        // just this coordinate pass.
                        throw new DataItemDoesNotExistException(textToken, "找不到匹配的数据项");
                    }
                }
                else if (labelNode.GetResultType() == DataType.INT && token != null &&
                    (",".Equals(token.data) || "]".Equals(token.data)))
                { //根据坐标来查找数据项
                    // A wildcard in the row position is bound to this pass's row coordinate;
                    // outside a row loop currentRowCoord is null and the wildcard is an error.
                    Node rowNode = labelNode.FindNode(typeof(WildcardCoordNode));
                    if (rowNode != null)
                    {
                        if (currentRowCoord == null)
                        {
                            throw new ParseException(textToken,"当前公式不能使用行通配");
                        }
                        ((WildcardCoordNode)rowNode).WildcardValue = currentRowCoord;
                    }
                    // A single coordinate followed by "]" gets a column wildcard, so "[5]" behaves
                    // like "[5,*]".
                    var colNode = "]".Equals(token.data) ? new WildcardCoordNode(null) :
                            processAsNode(false, DynamicDataWildcardParser.INSTANCE, null,
                                          DynamicDataSignParser.INSTANCE, null); // 数据项坐标
                    token = expressionTokens.Current;
                    if (token == null)
                    {
                        throw new ParseException(textToken, "数据项没有正常结束，缺少右中括号");
                    }
                    // A trailing constant string that StatItem.IsStatKind accepts, in the column
                    // position, moves to the modifiers and the column becomes a wildcard.
                    if ("]".Equals(token.data) && !colNode.ContainsDynamicData &&
                        colNode.GetResultType() == DataType.STRING &&
                        StatItem.IsStatKind(colNode.GetResult().AsString))
                        {
                        extraSpecifications.append(colNode);
                        colNode = new WildcardCoordNode(null);
                    }
                    // rowNode is reused to hold the column wildcard, which binds to this pass's
                    // column coordinate.
                    rowNode = colNode.FindNode(typeof(WildcardCoordNode));
                    if (rowNode != null)
                    {
                        if (currentColCoord == null)
                        {
                            throw new ParseException(textToken,"当前公式不能使用列通配");
                        }
                        ((WildcardCoordNode)rowNode).WildcardValue = currentColCoord;
                    }
                    
                    if (colNode.GetResultType() != DataType.INT)
                    {
                        throw new ParseException(colNode.Token, "数据项坐标无效，不是整数类型");
                    }
                    if (labelNode.GetResult().isNull)
                    {
                        throw new ParseException(labelNode.Token, "数据项坐标无效，不能为空");
                    }
                    if (colNode.ContainsDynamicData)
                    {
                        throw new ParseException(labelNode.Token, "数据项坐标只能使用常量表达式");
                    }
                    if (colNode.GetResult().isNull)
                    {
                        throw new ParseException(colNode.Token, "数据项坐标无效，不是为空");
                    }
                    textToken.union(colNode.Token);
                    // The coordinate lookup records the request for sequential operators, just as
                    // the name lookup does.
                    dataItem = findDynamicData(FindTaskTag(), prefix, labelNode.GetResult().AsInt, colNode.GetResult().AsInt);
                    if (dataItem == null)
                    {
                        throw new DataItemDoesNotExistException(textToken, "找不到匹配的数据项");
                    }
                }
                else
                {
                    throw new ParseException(textToken, "数据项标识无效，需要字符串标识或二维坐标");
                }
                token = expressionTokens.Current;
                textToken.union(token);
                // After the label or coordinates, comma-separated modifiers follow; each is parsed
                // with the item's own priority and substitute parsers plus PeriodModifierParser
                // and DynamicDataSignParser, and empty ones are skipped.
                if (token != null && ",".Equals(token.data))
                {
                    // These parsers come from the item just found, so what modifiers are accepted
                    // depends on the item.
                    var hpp = dataItem.getPriorityParser();
                    var hps = dataItem.getSubstituteParser();
                    do
                    {
                        Node on = processAsNode(false, hpp, PeriodModifierParser.INSTANCE, hps, DynamicDataSignParser.INSTANCE); // 修饰标识
                        if (!ReferenceEquals(on, VoidNode.VOID))
                        {
                            extraSpecifications.append(on);
                        }
                        token = expressionTokens.Current;
                        textToken.union(token);
                    } while (token != null && ",".Equals(token.data));
                }
                //保存动态数据的附加配置，并专门是否加入限制条件和匹配条件
                lastDynamicDataInfo.specifications.assignNodes(extraSpecifications);
                // The list is stored in lastDynamicDataInfo even when empty, so
                // buildSequentialNode can require identical modifiers at both ends; the item
                // itself is changed only when modifiers exist.
                if (extraSpecifications.Count > 0)
                {
                    dataItem.applySpecification(extraSpecifications);
                }
                // The closing "]" is checked after modifiers have been applied.
                if (token == null || !"]".Equals(token.data))
                {
                    throw new ParseException(textToken, "数据项没有正常结束，缺少右中括号");
                }
                // The item's token covers the whole item text, which error messages quote.
                dataItem.Token = textToken;
                if (dataItem.GetResultType() == DataType.UNKNOWN || dataItem.GetResultType() == DataType.VOID)
                { //动态数据项类型无效
                    throw new ParseException(textToken, "数据项类型不可识别");
                }
                // The tag value was already read by FindTaskTag, so here "@" and the number are
                // only skipped; a related item may not carry a tag.
                if (expressionTokens.NextNonSpace == "@")
                {
                    expressionTokens.moveNextAndSkipSpaces();
                    if (hasPrevious)
                    {
                        throw new ParseException(expressionTokens.Current, "关联任务标记位置错误，枚举含义查找不支持");
                    }
                    expressionTokens.moveNextAndSkipSpaces();
                }
                // For a related item the previous node is returned with the new item attached, and
                // processAsNode then does not append it again.
                if (!hasPrevious)
                {
                    return dataItem;
                }
                ((DynamicDataNode)previousNode).RelatedNode = dataItem;
                // The related item is reachable only through previousNode's RelatedNode.
                return previousNode;
            }
            finally
            {
                inDynamicData = false;
            }
        }


        /// <summary>
        /// 依据动态数据项和操作符构建连续的数据项
        /// </summary>
        /// <param name="leftOperand">左操作数</param>
        /// <param name="operatorNode">操作符结点</param>
        /// <param name="rightOperand">右操作数</param>
        /// <returns>连续的动态数据项</returns>
        /// <exception cref="ExpressionException">当分析器在分析连续式数据项时发生错误时抛出此异常，详细规则参见异常说明</exception>
        protected Node buildSequentialNode(Node leftOperand, OperatorNode operatorNode, Node rightOperand)
        {
            // Expands "left op right" into every item that lies between two consecutively
            // looked-up items, as stepped by nextSequentialDynamic, and gathers them in a
            // SequentialOperatorNode.
            var op = operatorNode.Operator;
            // Both operands must be items whose two lookups isSequentialDynamic accepts as a pair,
            // otherwise the operator is reported as invalid.
            if (!(leftOperand is DynamicDataNode && rightOperand is DynamicDataNode &&
                lastPrevDynamicDataInfo.isSequentialDynamic(lastDynamicDataInfo)))
            {
                throw new ExpressionException(operatorNode.Token, op.Title + "操作符匹配的数据项无效");
            }
            // Both ends must carry identical modifiers, since the same modifiers are applied to
            // every item in between.
            if (!lastPrevDynamicDataInfo.EqualsSpecifications(lastDynamicDataInfo.specifications))
            {
                throw new ExpressionException(operatorNode.Token, op.Title + "操作符限制属性必须完全一致");
            }
            // The result type of combining the two ends fixes the type every item in between must
            // keep.
            int resultType = op.getResultType(leftOperand.GetResultType(), rightOperand.GetResultType());
            // When the two types cannot be combined the operator node is returned as is, and the
            // caller then leaves its list unchanged.
            if (resultType == DataType.UNKNOWN)
            {
                return operatorNode;
            }
            // The SequentialOperatorNode takes over the operator's place in the caller's node
            // list.
            var sequenceNode = new SequentialOperatorNode(operatorNode);
            // nextSequentialDynamic advances lastPrevDynamicDataInfo a step toward
            // lastDynamicDataInfo; each step is looked up without tracing, and steps with no item
            // are skipped silently.
            while (lastPrevDynamicDataInfo.nextSequentialDynamic(lastDynamicDataInfo))
            {
                var dataItem = findDynamicData(lastPrevDynamicDataInfo);
                if (dataItem != null)
                {
                    if (lastDynamicDataInfo.specifications.Count > 0)
                    {//保存动态数据的附加配置，并专门是否加入限制条件和匹配条件
                        var specifications = new NodeList();
                        specifications.assignNodes(lastDynamicDataInfo.specifications);
                        dataItem.applySpecification(specifications);
                    }
                    //连续动态数据只使用连续运算符的位置
                    dataItem.Token = operatorNode.Token;
                    // Combining the running result type with each new item's type must give the
                    // same type again, otherwise the expansion is rejected.
                    if (resultType != op.getResultType(resultType, dataItem.GetResultType()))
                    {
                        throw new ParseException(operatorNode.Token, op.Title + "操作符扩展的数据项类型不一致");
                    }
                    sequenceNode.addSequentialNode(dataItem);
                }
            }
            return sequenceNode;
        }

        /// <summary>
        /// 将当前表达式文字作为数值结点来分析
        /// </summary>
        /// <returns>数值节点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsNumber()
        {
            // Gathers the digits, ".", fraction, exponent sign and exponent tokens into one
            // literal, since "." is a registered delimiter and a sign arrives as a separate token.
            var haveFloatMark = false; // 是否带小数表示
            var haveScientificDigitMark = false; // 是否带科学计数法表示
            var numberLit = new System.Text.StringBuilder(); // 存储数据字符串
            var numToken = new Token(expressionTokens.Current);
            numberLit.Append(numToken.data); // 存储数值字符串
            // Next peeks without moving the cursor; moveNext is called only after a part has been
            // accepted.
            Token token = expressionTokens.Next;
            // A fraction must follow the ".", so "1." ends in an error at the dot.
            if (token != null && ".".Equals(token.data))
            { //记录浮点型小数点
                numToken.union(token);
                numberLit.Append(token.data);
                expressionTokens.moveNext();
                haveFloatMark = true;
                token = expressionTokens.Next;
                //紧接着小数点应该出现部分数字部分
                if (token == null || !isNumberOrE(token.data))
                {
                    if (token != null)
                    {
                        numToken.union(token);
                    }
                    throw new ParseException(numToken, "数值格式不正确，小数点后数字无效");
                }
                numToken.union(token);
                numberLit.Append(token.data);
                expressionTokens.moveNext();
                token = expressionTokens.Next;
            }
            //科学计数法标记员
            char lastChar = numberLit[numberLit.Length - 1];
            // An exponent sign is looked for only when the text so far ends in E; tokens "1", ".",
            // "5E", "+" and "3" give "1.5E+3".
            if ((lastChar == 'E') || (lastChar == 'e'))
            {
                if (token != null)
                {
                    // An E not followed by a sign is left as part of the literal and detected just
                    // below.
                    if ("+".Equals(token.data) || "-".Equals(token.data))
                    {
                        numToken.union(token);
                        numberLit.Append(token.data); //记录数值的正负号
                        expressionTokens.moveNext();
                        haveScientificDigitMark = true;
                        token = expressionTokens.Next;
                        //科学计数法标记员后面应该是表示科学计数法的指数
                        if (token == null || !isNumber(token.data))
                        {
                            if (token != null)
                            {
                                numToken.union(token);
                            }
                            throw new ParseException(numToken, "数值格式不正确，科学计数法指数错误");
                        }
                        numToken.union(token);
                        numberLit.Append(token.data);
                        expressionTokens.moveNext();
                    }
                }
            }
            String number = numberLit.ToString(); // 获取数值的文字
            // An exponent without a sign, as in "2E3", also forces the floating path; IndexOf > 0
            // holds because isNumberOrE never accepts a leading E.
            if (haveScientificDigitMark==false)
            {
                if (number.IndexOf('e') > 0 || number.IndexOf('E') > 0)
                {
                    haveScientificDigitMark = true;
                }
            }
            try
            {
                // Plain digits parse as int; "3000000000" overflows, falls into the catch and is
                // retried as a float below.
                if (!haveFloatMark && !haveScientificDigitMark)
                { //如果是整型数值,而且不带科学计算法标记
                    return new StaticDataNode(numToken, new IntData(int.Parse(number)));
                }
            }
            catch (Exception)
            {
                //不是有效的整数，生成浮点数
            }
            // Anything the int path rejects is parsed with DataConvert.stringToFloat, and any
            // failure there becomes a format error on the number's token.
            try
            {
                // 生成有效的浮点数结点
                return new StaticDataNode(numToken, new FloatData(DataConvert.stringToFloat(number)));
            }
            catch (Exception)
            {
                throw new ParseException(numToken, "数值格式不正确，无法解析成有效数值");
            }
        }

        /// <summary>
        /// 获取当前解析的表达式中使用的任务标识
        /// </summary>
        /// <returns></returns>
        public int FindTaskTag()
        {
            // Counting starts at 1 because the cursor is inside one "["; each "[" adds one and
            // each "]" subtracts one. When the count reaches 0 at this item's "]", the next
            // non-space tokens are checked for "@n": "[3,5]@2" gives 2, and "[3,5]" alone gives 0.
            int count = 1;
            bool inString = false;
            var current = expressionTokens.CurIndex;
            var tokenCount = expressionTokens.TokenCount;
            // The scan starts at the current index, which in processAsDynamicData lies after the
            // label and before the closing "]".
            for (var i = current; i < tokenCount; i++) { 
            var token = expressionTokens[i];
                if ("\"".Equals(token.data))
                {
                    inString = !inString;
                    continue;
                }
                // Nested items such as "[[x]]" raise the count, so only the outer bracket's
                // closing "]" is checked for a tag.
                if ("[".Equals(token.data))
                {
                    ++count;
                    continue;
                }
                if ("]".Equals(token.data))
                {
                    --count;
                }
                // Tokens are skipped while still inside the item.
                if (count != 0)
                    continue;
                int currentPos = i;
                // GetNextNonSpace moves currentPos along, so the second call reads the token after
                // "@".
                if ("@".Equals(expressionTokens.GetNextNonSpace(ref currentPos)))
                {
                    string tag = expressionTokens.GetNextNonSpace(ref currentPos);
                    int taskTag;
                    if (!int.TryParse(tag, out taskTag))
                    {
                        throw new ParseException(expressionTokens[currentPos], "关联任务只能是数字");
                    }
                    return taskTag;
                }
                // The first depth-0 closing bracket without "@" ends the scan; 0 is the default
                // tag.
                break;
            }
            return 0;
        }

        /// <summary>
        /// 将当前表达式文字作为字符串来分析
        /// </summary>
        /// <returns>字符串结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsString()
        {
            // Token texts are appended until the closing quote; moveNext is used rather than the
            // space-skipping form, so spaces inside the string are kept.
            var hasRightQuotes = false; // 是否包含字符串后右引号
            var literal = new System.Text.StringBuilder(); // 存储数据字符串
            var textToken = new Token(expressionTokens.Current);
            // Running out of tokens ends the loop with hasRightQuotes false, which is reported
            // below.
            while (expressionTokens.hasNext())
            { // 可以继续读后续的文字
                // A quote token ends the string; a quote preceded by a backslash is consumed by
                // the escape branch and never reaches this check.
                var token = expressionTokens.moveNext();
                if ("\"".Equals(token.data))
                {
                    textToken.union(token);
                    hasRightQuotes = true;
                    break;
                }
                else if ("\\".Equals(token.data))
                {
                    // A backslash looks at the first character of the next token without moving; a
                    // backslash at end of input leaves the loop, and the missing quote is then
                    // reported.
                    Token escapeToken = expressionTokens.Next;
                    if (escapeToken == null)
                    {
                        textToken.union(token);
                        break;
                    }
                    // An escape letter maps to the control character at the same index in the
                    // second string, and the rest of that token is kept: "\" followed by token
                    // "nrrr" gives a newline then "rrr".
                    var matchPos = "'\"\\abfnrtv0".IndexOf(escapeToken.data[0]);
                    if (matchPos >= 0)
                    {
                        expressionTokens.moveNext();
                        literal.Append("'\"\\\a\b\f\n\r\t\v\0"[matchPos]);
                        literal.Append(escapeToken.data.Substring(1));
                        continue;
                    }
                }
                literal.Append(token.data);
            }
            // An unknown escape letter keeps the backslash literally and the next token is read
            // normally.
            if (!hasRightQuotes)
            { // 没有找到右引号
                throw new ParseException(textToken, "字符串没有结束");
            }
            return new StaticDataNode(textToken, new StringData(literal.ToString()));
        }

         /// <summary>
        /// 将当前表达式文字作为日期时间常数来分析
        /// </summary>
        /// <returns>字符串结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsDate()
        {//处理日期常数
            // Two quotes in a row are offered to the substitute parsers first; if none accepts
            // them, date parsing goes on and finds an empty literal.
            if ("'".Equals(expressionTokens.NextNonSpace))
            { //两个连续的单引号表示原样的单引号字符
                var node = processAsSubstitute("'", null, null, null);
                if (node != null)
                {
                    return node;
                }
            }
            // The cursor position is saved so it can be restored if the text is not a date.
            var pos = expressionTokens.BackupCurrent(); //备份当前位置
            Token endToken = null;// 是否包含字符串后引号
            var literal = new System.Text.StringBuilder(); // 存储数据字符串
            var textToken = new Token(expressionTokens.Current);
            while (expressionTokens.hasNext())
            {// 可以继续读后续的文字
                var token = expressionTokens.moveNext();
                if ("'".Equals(token.data))
                {
                    textToken.union(token);
                    endToken = token;
                    break;
                }
                literal.Append(token.data);
            }
            if (endToken == null)
            { // 没有找到后引号
                throw new ParseException(textToken, "日期常量没有结束");
            }
            //尝试分析日期格式文字
            var text = literal.ToString();
            // Texts containing "=", "[", "<" or ">" are not tried as dates and go straight to the
            // fallback.
            var needConvert = (text.IndexOf('=') >= 0 || (text.IndexOf('[') >= 0) || (text.IndexOf('<') >= 0) || (text.IndexOf('>') >= 0));
            var time = needConvert ? DateTime.MinValue : DataConvert.stringToTime(text);
            // A MinValue result is treated as "not a date"; inside a dynamic item the quoted text
            // is reread as an expression, elsewhere it is an error.
            if (time == DateTime.MinValue)
            { //格式错误，动态数据的特殊用法（不枚举问题）
                // The quotes are briefly rewritten as "(" and ")" so processAsBracket parses the
                // enclosed text; the finally puts them back so the token list is unchanged for
                // later passes.
                if (inDynamicData)
                {
                    expressionTokens.RestoreCurrent(pos);
                    var token = expressionTokens.Current;
                    token.ReplaceData("(");
                    endToken.ReplaceData(")");
                    Node bracketNode;
                    try
                    {
                        bracketNode = processAsBracket();
                    }
                    finally
                    {
                        token.ReplaceData("'");
                        endToken.ReplaceData("'");
                    }
                    return bracketNode;
                }
                throw new ParseException(textToken, "日期常量格式错误");
            }
            // The pattern is unanchored: any h:mm or hh:mm part with two-digit minutes makes a
            // date-time, so "2004-04-14 12:30" gives DateTimeData.
            if (Regex.IsMatch(text, @"[012]*[0-9]:[0-5][0-9]"))
            {
                return new StaticDataNode(textToken, new DateTimeData(time));
            }
            // Without such a time part the value is a date only.
            return new StaticDataNode(textToken, new DateData(time));
        }

        /// <summary>
        /// 将当前表达式文本文字作为动态数据项生成格式来分析
        /// </summary>
        /// <param name="expression">公式表达式</param>
        /// <param name="dataItems">公式表达式动态数据项文本</param>
        /// <exception cref="ExpressionException">当分析器在分析动态数据项关联关系时发生错误时抛出此异常，详细规则参见异常说明</exception>
        public void parseDataItems(CheckExpression expression, String dataItems)
        {
            // No isParsing guard here, and this instance's tokens and text are replaced, which is
            // why parseCheckExpression runs it on a clone. Items are separated by ";"; an item may
            // be followed by a "//" description, and "{" ends the list.
            _expression = dataItems;
            expressionTokens = syntax.tokenize(dataItems);
            try
            {
                // processAsNode advances before reading, so rewinding puts the first token next.
                expressionTokens.moveBeforeFirst();
                while (expressionTokens.hasNext())
                {
                    string message = null;
                    var node = processAsNode(false, null, null, null, null);
                    var token = expressionTokens.Current;
                    if (token != null)
                    {
                        // A loop range ends the item list; moveLast skips everything after it.
                        if ("{".Equals(token.data))
                        { //忽略循环范围
                            // After moveLast, hasNext is false and the outer loop ends once this
                            // item is stored.
                            expressionTokens.moveLast();
                        }
                        else if ("//".Equals(token.data))
                        {//说明部分
                            // Gathers description tokens up to a ";" outside quotes; a quoted
                            // description is dequoted, otherwise the raw text is used: `[A] //
                            // "total";` gives the message total.
                            Token descToken = null;
                            bool inString = false;
                            while (expressionTokens.hasNext())
                            {
                                var descLast = expressionTokens.moveNextAndSkipSpaces();
                                if ("\"".Equals(descLast.data))
                                {
                                    inString = !inString;
                                }
                                if (inString)
                                {
                                    if (descToken == null)
                                    {
                                        descToken = descLast;
                                    }
                                    else
                                    {
                                        descToken.union(descLast);
                                    }
                                }
                                else
                                {
                                    // A ";" inside quotes is kept as text; only one outside quotes
                                    // ends the description.
                                    if (";".Equals(descLast.data))
                                    {
                                        if (descToken != null)
                                        {
                                            descToken.retrieveData(dataItems);
                                            // dequote returning null means the text was not
                                            // quoted, and the raw description is used instead.
                                            message = StringUtils.dequote(descToken.data, '"');
                                            if (message==null)
                                            {
                                                message=descToken.data;
                                            }
                                        }
                                        break;
                                    }
                                    if (descToken == null)
                                    {
                                        descToken = descLast;
                                    }
                                    else
                                    {
                                        descToken.union(descLast);
                                    }
                                }
                            }
                        }
                        else if (!";".Equals(token.data))
                        {
                            throw new ParseException(token, "字符不可识别，需要分号");
                        }
                    }
                    // Empty items give VOID and are skipped; when there is no message and the
                    // token has no text, the text is filled from the item list.
                    if (node != null && !ReferenceEquals(node, VoidNode.VOID))
                    {
                        if (message == null && node.Token.data == null) {
                            node.Token.retrieveData(dataItems);
                        }
                        expression.appendDataItem(node, message,this);
                    }
                }
                // Runs once, after every item has been appended.
                expression.ConferDataItems();
            }
            catch (ExpressionException e)
            {
                if (e.ErrorToken is Token)
                {
                    var token = (Token)e.ErrorToken;
                    // The expression object's text and a slice of the item list make up the
                    // message, so positions refer to the item text, not the formula.
                    var s = "【" + expression + "】位置(" + token.Position + ")错误，";
                    s += "\n〖" + dataItems.Substring(token.startPos, token.stopPos - token.startPos) + "〗" + e.Message;
                    var ex = new ExpressionException(s, e);
                    e = ex;
                }
                throw e;
            }
        }

        /// <summary>
        /// 将当前表达式文本文字作为注释结点来分析
        /// </summary>
        /// <returns>注释结点对象</returns>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public Node processAsComment()
        {
            bool hasEnd = false; //是否包含注释结束
            Token token = new Token(expressionTokens.Current);
            // Checked with StartsWith, so "///" also runs to end of input.
            if (token.data.StartsWith("//"))
            {//双斜杠注释
                while (expressionTokens.hasNext())
                {
                    token.union(expressionTokens.moveNext());
                }
                hasEnd = true;
            }
            else
            {//正规的注释
                while (expressionTokens.hasNext())
                {
                    var lastToken = expressionTokens.moveNextAndSkipSpaces();
                    if ("*/".Equals(lastToken.data))
                    {
                        token.union(lastToken);
                        hasEnd = true;
                        break;
                    }
                }
            }
            if (!hasEnd)
            {
                throw new ParseException(token, "注释没有结束");
            }
            return new CommentNode(token);
        }

        /// <summary>
        /// 将当前表达式文本文字作为表达式修饰结点表达式来分析
        /// </summary>
        /// <param name="specification">表达式修饰结点表达式文本</param>
        /// <exception cref="ExpressionException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        /// <returns>表达式修饰结点</returns>
        public NodeList parseSpecifications(String specification)
        {
            // Parses a comma-separated list of sub-expressions, such as "a,b", into a NodeList,
            // one node per part.
            if (isParsing)
            {
                throw new ExpressionException("当前解析没有完成，解析器不支持重入");
            }
            isParsing = true;
            try
            {
                _expression = specification;
                expressionTokens = syntax.tokenize(specification);
               expressionTokens.moveBeforeFirst();
               Token token;
                NodeList nodeList = new NodeList();
                do
                {
                    // Each part stops at "," or at a token no rule accepts.
                    nodeList.append(processAsNode(false, null, null, null, null));
                    token = expressionTokens.Current;
                } while (token != null && ",".Equals(token.data));
                // Any leftover token that is not "," fails the whole list.
                if (token != null)
                {
                    throw new ExpressionException(token, "不可识别的函数或操作符");
                }
                return nodeList;
            }
            finally
            {
                isParsing = false;
            }
        }

        /// <summary>
        /// 扫描循环范围
        /// </summary>
        /// <returns></returns>
        /// <exception cref="ParseException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public IntList[] scanForLoopRanges()
        {
            // Two passes over the tokens. Up to "{", every coordinate item records where wildcards
            // appear: both, row only with a fixed column, or column only with a fixed row. Then
            // each "{...}" fills the row range and then the column range. Ranges still unresolved
            // are derived from the finders.
            IntList rowExpr = new IntList();
            IntList colExpr = new IntList();
            IntList rowRanges=null;
            var rowIndex = new List<string>();
            var rowHierarchies = new List<int>();
            IntList colRanges=null;
            var colIndex = new List<string>();
            var colHierarchies = new List<int>();
            var dynamicData = new List<string>();
            var hierarchies = new List<int>();
            // partMask marks being inside a string literal and partMask2 inside a block comment;
            // tokens in either are skipped.
            bool partMask = false;
            bool partMask2=false;
	        // Starts from the first token regardless of where the cursor was left.
	        expressionTokens.moveBeforeFirst();
	        Token token=expressionTokens.moveNextAndSkipSpaces();
	        while(token!=null)
            {
                // Quote tokens toggle the mask, so brackets inside "..." are not scanned as items.
                if ("\"".Equals(token.data))
                {
                    partMask = !partMask;
                }
                if (partMask) {
                    token = expressionTokens.moveNextAndSkipSpaces();
			        continue;
		        }
                // A "//" comment ends the first pass; processAsComment moves to end of input, so
                // the brace pass finds nothing.
                if (token.data.StartsWith("//"))
                {//发现结尾注释，扫描结束
                    processAsComment();
                    break;
                }
		        else if ("/*".Equals(token.data) || "/**".Equals(token.data))
                {
			        partMask2=true;
		        } else if ("*/".Equals(token.data)) {
			        partMask2=false;
		        }
		        if (partMask2) {
			        token=expressionTokens.moveNextAndSkipSpaces();
			        continue;
		        }
                //循环表达式,当前假定区间表达式文本
                if ("{".Equals(token.data))
                {
                    // Steps back so the brace pass's first moveNextAndSkipSpaces reads this "{"
                    // again.
                    expressionTokens.movePrevious();
                    break;
                }
                //数组坐标表达式
                if ("[".Equals(token.data))
		        {
			        // The symbol right before "[" is used as group name only if it is a plain
			        // symbol, not a keyword or operator; otherwise null, which selects the default
			        // group.
			        var prevToken=expressionTokens.PreviousNonSpace;
                    if (prevToken != null)
                    {//只匹配动态数据和关键字
                        prevToken=syntax.translate(prevToken.ToUpper());
                        // Compared after alias translation, so an alias of IF before "[" also
                        // clears the group name.
                        if (!StringHelper.isSymbol(prevToken) || KeyWords.Contains(prevToken) || syntax.findOperator(prevToken)!=null)
                        {
                            prevToken = null;
                        }
                    }
                    // Same parser setup as processAsDynamicData; parsing the label moves the
                    // cursor through it, so string-labelled items are simply skipped.
                    var label = processAsNode(false, DynamicDataWildcardParser.INSTANCE, null,DynamicDataSignParser.INSTANCE, null);
                    token = expressionTokens.Current;
			        //连续位置表达式
			        if(!label.ContainsDynamicData && label.GetResultType() == DataType.INT && token!=null &&
                        (",".Equals(token.data) || "]".Equals(token.data))){
                        // A wildcard inside the row label marks a row-wildcard item.
                        Node rowNode = label.FindNode(typeof(WildcardCoordNode));
                        // As in processAsDynamicData, a missing column counts as a wildcard, and a
                        // statistic-kind string in the column position also becomes one.
                        Node colNode = ("]".Equals(token.data))
                             ? new WildcardCoordNode(null)
                             : processAsNode(false,DynamicDataWildcardParser.INSTANCE, null,DynamicDataSignParser.INSTANCE, null);
                        token = expressionTokens.Current;
                        if (token == null){
                            throw new ParseException("数据项没有正常结束，缺少右中括号");
                        }
                        if ("]".Equals(token.data) && !colNode.ContainsDynamicData &&
                            colNode.GetResultType() == DataType.STRING &&
                            StatItem.IsStatKind(colNode.GetResult().AsString)) {
                            colNode = new WildcardCoordNode(null);
                        }
                        Node rowLabelNode = colNode.FindNode(typeof (WildcardCoordNode));
			            if (!label.ContainsDynamicData && colNode.GetResultType() != DataType.INT) {
				            continue;
			            }
			            // The task tag is stored with each wildcard item, so later range lookups
			            // ask the same task as the item itself.
			            var tag = FindTaskTag();
			            // Both positions are wildcards: both ranges are marked unknown and the
			            // group and tag are kept for a full row-and-column lookup.
			            if (rowNode != null && rowLabelNode != null) {
				            if (rowRanges == null) {
					            rowRanges = UNKNOWN_RANGE;
				            }
				            if (colRanges == null) {
					            colRanges = UNKNOWN_RANGE;
				            }
				            dynamicData.Add(prevToken);
				            hierarchies.Add(tag);
			            } else if (rowNode != null) {
				            // "[*,5]" gives a row wildcard at fixed column 5: rows will come from
				            // the rows that column has; negative columns are an error.
				            var col = colNode.GetResult().AsInt;
				            if (col < 0) {
					             throw new ParseException(colNode.Token, "栏坐标值不能小于零");
				            }
				            rowExpr.Add(col);
				            rowIndex.Add(prevToken);
				            rowHierarchies.Add(tag);
				            rowRanges = UNKNOWN_RANGE;
			            }else if(rowLabelNode != null) {
				            // "[3,*]" gives a column wildcard at fixed row 3: columns will come
				            // from what that row has; negative rows are an error.
				            var row = label.GetResult().AsInt;
				            if (row < 0) {
					            throw new ParseException(colNode.Token, "行坐标值不能小于零");
				            }
				            colExpr.Add(row);
				            colIndex.Add(prevToken);
				            colHierarchies.Add(tag);
				            colRanges = UNKNOWN_RANGE;
			            }
		        }} 

		        token=expressionTokens.moveNextAndSkipSpaces();
	        }
            // The cursor now sits just before "{" or at the end, so this reads the first brace, or
            // null when there are no ranges.
            token = expressionTokens.moveNextAndSkipSpaces();
	        while (token != null) {
                if ("{".Equals(token.data))
                {
			        var ranges=processAsLoopRange();
                    // Explicit ranges fill whichever dimension is still unknown, rows first: with
                    // both wildcards, "{1~3}{2,4}" gives rows 1,2,3 and columns 2,4. With only a
                    // column wildcard, rowRanges is null, so the first braces go to the columns.
                    if (ReferenceEquals(rowRanges, UNKNOWN_RANGE))
                    {
				        rowRanges = ranges;
			        } else if (ReferenceEquals(colRanges, UNKNOWN_RANGE)) {
				        colRanges = ranges;
			        } else if(!IgnoreRedundantWildRange){
                        throw new ParseException(token, "通配区间设置多余");
			        }
		        }
		        token= expressionTokens.moveNextAndSkipSpaces();
	        }

	        // Rows still unknown are taken from the first recorded column's rows, then combined
	        // with IntList.Multiply with each further column's rows.
	        if (ReferenceEquals(rowRanges, UNKNOWN_RANGE)) { //二维坐标
		        if (rowExpr.Count> 0) {
                    // Finders are asked with the recorded tag and group, so each item's own group
                    // decides its rows.
                    rowRanges = findMatchRows(rowHierarchies[0], rowIndex[0], (int)rowExpr.First);
                    if (rowRanges == null)
                    {
				        rowRanges = UNKNOWN_RANGE;
			        }
			        // Later columns that no finder knows return null and leave the range
			        // unchanged.
			        for (var i = 1; i < rowExpr.Count; i++) {
                        var m = findMatchRows(rowHierarchies[i], rowIndex[i], (int)rowExpr[i]);
                        if (m != null)
                        {
					        rowRanges.Multiply(m);
				        }
			        }
		        }
	        }
	        if (ReferenceEquals(colRanges , UNKNOWN_RANGE)) {
		        if (colExpr.Count >0 ) {
			        colRanges = findMatchCols(colHierarchies[0],colIndex[0],(int) colExpr[0]);
			        if (colRanges == null) {
				        colRanges = UNKNOWN_RANGE;
			        }
			        for (var i = 1; i < colExpr.Count; i++) {
                        var m = findMatchCols(colHierarchies[i], colIndex[i], (int)colExpr[i]);
				        if (m!=null) {
					        colRanges.Multiply(m);
				        }
			        }
		        }
	        }
	        // For items wildcarded in both positions, each group's full row and column lists are
	        // fetched; the first answer sets both, and later answers are combined with Multiply.
	        if (ReferenceEquals(rowRanges,UNKNOWN_RANGE) && ReferenceEquals(colRanges, UNKNOWN_RANGE) && dynamicData.Count> 0) {
                for (var i = 0; i < dynamicData.Count; i++)
                {
			        var range = findAllColRows(hierarchies[i], dynamicData[i]);
			        if(range!=null){
				        if (ReferenceEquals(rowRanges, UNKNOWN_RANGE) || ReferenceEquals(colRanges, UNKNOWN_RANGE)) {
					        rowRanges = range[0];
					        colRanges = range[1];
				        } else {
					        rowRanges.Multiply(range[0]);
					        colRanges.Multiply(range[1]);
				        }
			        }
		        }
	        }
	        // When only rows are unknown but columns are known, rows are gathered per
	        // full-wildcard item and per column and combined.
	        if (ReferenceEquals(rowRanges, UNKNOWN_RANGE) && colRanges != null && colRanges.Count >0 && dynamicData.Count> 0) {
                for (var i = 0; i < dynamicData.Count; i++)
                {
                    for (var j = 0; j < colRanges.Count; j++)
                    {
                        var range = findMatchRows(hierarchies[i], dynamicData[i], (int) colRanges[j]);
				        if(range!=null){
                            if (ReferenceEquals(rowRanges, UNKNOWN_RANGE))
                            {
						        rowRanges = range;
					        } else {
						        rowRanges.Multiply(range);
					        }
				        }
			        }
		        }
	        }
	        // Symmetric to the block above: unknown columns are gathered from known rows for each
	        // full-wildcard item.
	        if (ReferenceEquals(colRanges, UNKNOWN_RANGE) && rowRanges != null && rowRanges.Count >0 && dynamicData.Count> 0) {
                for (var i = 0; i < dynamicData.Count; i++)
                {
                    for (var j = 0; j < rowRanges.Count; j++)
                    {
                        var range = findMatchCols(hierarchies[i], dynamicData[i], (int) rowRanges[j]);
				        if(range!=null){
                            if (ReferenceEquals(colRanges, UNKNOWN_RANGE))
                            {
						        colRanges = range;
					        } else {
						        colRanges.Multiply(range);
					        }
				        }
			        }
		        }
	        }
	        //避免List的含义错误
	        if (rowRanges != null && rowRanges.Count ==0) {
		        // An empty list, including the empty UNKNOWN_RANGE sentinel when nothing resolved
		        // it, is an error; null means that dimension has no loop.
		        throw new ParseException("没有发现可用的行区间");
	        }
	        if (colRanges != null && colRanges.Count ==0) {
		        throw new ParseException("没有发现可用的栏区间");
	        }
	        // Element 0 holds the row coordinates and element 1 the column coordinates, as the
	        // calculation and check loops read them.
	        return new IntList[]{rowRanges, colRanges};
        }

        /// <summary>
        /// 将当前表达式文本文字作为循环语句区间来分析
        /// </summary>
        /// <returns>整数区间数组</returns>
        /// <exception cref="ParseException">当分析器在分析表达式或地址值发生错误时抛出此异常，详细规则参见异常说明</exception>
        public IntList processAsLoopRange()
        {
            // Reads "{1~3,5}" as 1,2,3,5; reading starts after "{" and stops at "}".
            var list=new IntList();
	        // "~" ranges include both ends; when the end is below the start, only the start is
	        // added, so "{5~3}" gives just 5.
	        var token=expressionTokens.moveNextAndSkipSpaces();
	        while(token!=null){
                try
                {
			        //开始值
			        int begin=int.Parse(token.data);
			        list.Add(begin);
			        token=expressionTokens.moveNextAndSkipSpaces();
			        //结束值
			        if(token!=null&&"~".Equals(token.data)){
                        token = expressionTokens.moveNextAndSkipSpaces(); 
				        int end=int.Parse(token.data);
                        // Values following begin are appended one by one, so a wide range like
                        // {1~100000} produces that many entries.
                        for (var i=begin+1;i<=end;i++){
					        list.Add(i);
				        }
				        token = expressionTokens.moveNextAndSkipSpaces();
			        }
                    // "}" ends the range and leaves the cursor on it.
                    if(token!=null&&"}".Equals(token.data)){
					    break;
				    }
                    // Between values only "," is allowed, so "{1 2}" is an error at "2".
                    if (token != null && !",".Equals(token.data))
                    {
					    throw new ParseException(token,"字符不可识别，需要逗号或右大括号");
				    }
			    } catch (FormatException){
				    throw new ParseException(token, "不是有效的整数");
			    }
               token= expressionTokens.moveNextAndSkipSpaces();
		    }
		    return list;	
        }

        /// <summary>
        /// 扫描跳过当前未使用的循环范围
        /// </summary>
        public void skipLoopRange()
        {
            // Moves through the next "}" inclusive; braces are not counted, so only the first "}"
            // matters.
            while (expressionTokens.hasNext())
            {
                var token = expressionTokens.moveNext();
                // The loop ends on the "}" itself, and processAsExpression's next
                // moveNextAndSkipSpaces steps past it.
                if ("}".Equals(token.data))
                {
                    break;
                }
            }
        }


        /// <summary>
        /// 分析器共享的关键字集合
        /// </summary>
        public static readonly HashSet<string> KeyWords=new HashSet<string>();
        /// <summary>
        /// 表达式文本解析器共享的缺省语法规则
        /// </summary>
        public static ExpressionSyntax DEFAULT_SYNTAX = createDefaultSyntax();

        /// <summary>
        /// 重置默认语法解析器
        /// </summary>
	    public static void ReSetDefaultSyntax()
	    {
	        // The lock is taken on the old syntax object while a new one is built; parsers already
	        // constructed keep the old object.
	        var syntax = DEFAULT_SYNTAX;
	        // Only code that locks the same old instance is held off while the replacement is
	        // built.
	        lock (syntax)
	        {
	            DEFAULT_SYNTAX = createDefaultSyntax();
	        }
	    }

        /// <summary>
        /// Builds a fresh ExpressionSyntax and fills it with the default keywords, aliases,
        /// delimiters, functions and operators.
        /// </summary>
        private static ExpressionSyntax createDefaultSyntax()
        {
            var syntax = new ExpressionSyntax();
            initDefaultSyntax(syntax);
            return syntax;
        }
        /// <summary>
        /// Fills the given syntax and also adds the keywords to the static KeyWords set shared by
        /// all parsers; KeyWords is a HashSet, so repeated calls add nothing new.
        /// </summary>
        public static void initDefaultSyntax(ExpressionSyntax syntax)
        {
            // KeyWords holds the canonical English forms; processAsNode checks it after alias
            // translation.
            KeyWords.Add("IF");
            KeyWords.Add("THEN");
            KeyWords.Add("ELSE");
            KeyWords.Add("TRUE");
            KeyWords.Add("FALSE");

            // Each alias is translated to its keyword before matching, so "如果 a>1 那么 1 否则 0"
            // parses like the English form.
            syntax.registerAlias("如果", "IF");
            syntax.registerAlias("那么", "THEN");
            syntax.registerAlias("否则", "ELSE");
            syntax.registerAlias("真", "TRUE");
            syntax.registerAlias("假", "FALSE");


            // Delimiters split the text into tokens, so "(", "[", quotes and the other marks
            // always form tokens of their own.
            syntax.registerDelimiter("(");
            syntax.registerDelimiter(")");
            syntax.registerDelimiter("[");
            syntax.registerDelimiter("]");
            syntax.registerDelimiter("@");
            syntax.registerDelimiter("{");
            syntax.registerDelimiter("}");
            syntax.registerDelimiter("~");
            syntax.registerDelimiter(",");
            syntax.registerDelimiter(";");
            syntax.registerDelimiter(".");
            syntax.registerDelimiter("\\");
            syntax.registerDelimiter("\"");
            syntax.registerDelimiter("'");

            // The comment markers are delimiters as well, which lets processAsNode,
            // processAsComment and scanForLoopRanges recognise them by comparing whole tokens.
            syntax.registerDelimiter("//");
            syntax.registerDelimiter("///");
            syntax.registerDelimiter("/*");
            syntax.registerDelimiter("*/");
            syntax.registerDelimiter("/**");


            // Functions are found by findFunction with the translated, upper-cased call name, so a
            // call name matches whatever case it is written in.
            syntax.registerFunction(new Date());
            syntax.registerFunction(new DateAdd());
            syntax.registerFunction(new DateDif());
            syntax.registerFunction(new DateValue());
            syntax.registerFunction(new FormatDate());
            syntax.registerFunction(new Month());
            syntax.registerFunction(new MonthDay());
            syntax.registerFunction(new MonthDay1());
            syntax.registerFunction(new Now());
            syntax.registerFunction(new Today());
            syntax.registerFunction(new WeekDay());
            syntax.registerFunction(new Year());
            syntax.registerFunction(new YearDay());

            syntax.registerFunction(new IDC());
            syntax.registerFunction(new IDCard18());
            syntax.registerFunction(new IDCardDate());
            syntax.registerFunction(new IsIDCard());
            syntax.registerFunction(new IsNull());
            syntax.registerFunction(new CaltaFen.JavaLib.expression.functions.misc.ChangeCellStyle());
            syntax.registerFunction(new CaltaFen.JavaLib.src.expression.functions.misc.ChangeRowStyle());

            syntax.registerFunction(new Abs());
            syntax.registerFunction(new Int());
            syntax.registerFunction(new Ln());
            syntax.registerFunction(new Log());
            syntax.registerFunction(new Log10());
            syntax.registerFunction(new Mod());
            syntax.registerFunction(new Power());
            syntax.registerFunction(new Round());

            syntax.registerFunction(new CharRange());
            syntax.registerFunction(new ChineseDigitUnit());
            syntax.registerFunction(new ChineseStr());
            syntax.registerFunction(new ExistChinese());
            syntax.registerFunction(new FormatNum());
            syntax.registerFunction(new InList());
            syntax.registerFunction(new IsDigit());
            syntax.registerFunction(new Left());
            syntax.registerFunction(new Left1());
            syntax.registerFunction(new Len());
            syntax.registerFunction(new Len1());
            syntax.registerFunction(new LowerCase());
            syntax.registerFunction(new SubStr());
            syntax.registerFunction(new Mid1());
            syntax.registerFunction(new MoneyStr());
            syntax.registerFunction(new Pos());
            syntax.registerFunction(new Pos1());
            syntax.registerFunction(new Right());
            syntax.registerFunction(new Right1());
            syntax.registerFunction(new Str());
            syntax.registerFunction(new Trim());
            syntax.registerFunction(new UpperCase());
            syntax.registerFunction(new Val());
		    syntax.registerFunction(new GetLevelCode());
		    syntax.registerFunction(new GetUpperLevelCode());

            // Several operators may share one text; processAsOperator chooses among them by
            // position, and for "=" by isAssign.
            syntax.registerOperator(new And());
            syntax.registerOperator(new And1());
            syntax.registerOperator(new Assign());
            syntax.registerOperator(new Assign1());
            syntax.registerOperator(new Divide());
            syntax.registerOperator(new Equal());
            syntax.registerOperator(new Equal1());
            syntax.registerOperator(new Greater());
            syntax.registerOperator(new GreaterEqual());
            syntax.registerOperator(new Less());
            syntax.registerOperator(new LessEqual());
            syntax.registerOperator(new com.zalvivel.expression.operators.LinkPlus());
            syntax.registerOperator(new Multiply());
            syntax.registerOperator(new Negate());
            syntax.registerOperator(new Not());
            syntax.registerOperator(new Not1());
            syntax.registerOperator(new NotEqual());
            syntax.registerOperator(new NotEqual1());
            syntax.registerOperator(new Or());
            syntax.registerOperator(new Or1());
            syntax.registerOperator(new Plus());
            syntax.registerOperator(new Positizing());
            syntax.registerOperator(new Reminder());
            syntax.registerOperator(new Subtract());
        }

        /// <summary>
        /// 由0~9组成的数
        /// </summary>
        private static bool isNumber(String number)
        {
            // Only ASCII digits count; any other character returns false.
            for (var i = 0; i < number.Length; i++)
            {
                var c = number[i];
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            // An empty string is not a number.
            return number.Length > 0;
        }

        /// <summary>
        /// 由0~9和E组成的数
        /// </summary>
        private static bool isNumberOrE(String number)
        {
            // Digits plus E after the first character: "14e01" and "1e" pass; "e1" and "1.5" fail.
            for (var i = 0; i < number.Length; i++)
            {
                var c = number[i];
                // E in the first position is rejected, so a name like "E1" is not taken as a
                // number.
                if (((c < '0') || (c > '9')) &&
                    !((i > 0) && ((c == 'E') || (c == 'e'))))
                { // 既不是0~9，也不是首字符之后的E时返回假
                    return false;
                }
            }
            return number.Length > 0;
        }

        /// <summary>
        /// 按照规定将条件取反
        /// </summary>
        /// <param name="condition">原始条件表达式</param>
        /// <returns>条件取反后的条件</returns>
        public static String notCondition(string condition)
        {
            // Null, blank or "//"-comment conditions give null; otherwise the trimmed text is
            // wrapped, so " a>1 " gives "NOT (a>1)".
            if (condition != null)
            {
                condition = condition.Trim();
            }
            // A comment-only condition counts as absent, just like an empty one.
            if (condition != null && (condition.Length == 0 || condition.StartsWith("//")))
            {
                condition = null; //注释或空格返回空
            }
            if (condition == null)
            {
                return condition;
            }
            return "NOT (" + condition + ")";
        }

        /// <summary>
        /// 组合两个条件，用AND连接
        /// </summary>
        /// <param name="condition1">条件1</param>
        /// <param name="condition2">条件2</param>        
        /// <returns>生成的新条件</returns>
        public static String andCondition(string condition1, string condition2)
        {
            // Both inputs are trimmed, and blank or comment-only ones are dropped.
            if (condition1 != null)
            {
                condition1 = condition1.Trim();
            }
            if (condition2 != null)
            {
                condition2 = condition2.Trim();
            }
            if (condition1 != null && (condition1.Length == 0 || condition1.StartsWith("//")))
            {
                condition1 = null;
            }
            if (condition2 != null && (condition2.Length == 0 || condition2.StartsWith("//")))
            {
                condition2 = null;
            }
            // A single remaining condition is returned trimmed and without parentheses.
            if (condition1 == null)
            {
                return condition2;
            }
            if (condition2 == null)
            {
                return condition1;
            }
            // Both present gives "(a) AND (b)".
            return "(" + condition1 + ") AND (" + condition2 + ")";
        }

        /// <summary>
        /// 组合多个条件，用AND连接
        /// </summary>
        /// <param name="conditions">条件数组</param>        
        /// <returns>生成的新条件</returns>
        public static String andConditions(IList conditions)
        {
            // Null or empty input gives null.
            if (conditions == null || conditions.Count == 0)
            {
                return null;
            }
            String conditionText = null;
            for (int i = 0, size = conditions.Count; i < size; i++)
            {
                // Each element is cast to string, so a null element is treated as absent.
                string condition = (string)conditions[i];
                if (condition != null)
                {
                    condition = condition.Trim();
                }
                if (condition != null && (condition.Length == 0 || condition.StartsWith("//")))
                {
                    condition = null;
                }
                if (condition != null)
                {
                    if (conditionText == null)
                    {
                        // Every kept condition is wrapped, so a single one gives "(a)", unlike
                        // andCondition; ["a", "", "b"] gives "(a) AND (b)", and an all-blank list
                        // gives null.
                        conditionText = "(" + condition + ")";
                    }
                    else
                    {
                        conditionText += " AND (" + condition + ")";
                    }
                }
            }
            return conditionText;
        }

        /// <summary>
        /// 组合两个条件，用OR连接
        /// </summary>
        /// <param name="condition1">条件1</param>
        /// <param name="condition2">条件2</param>        
        /// <returns>生成的新条件</returns>
        public static String orCondition(string condition1, string condition2)
        {
            // Same trimming and dropping rules as andCondition, joined with OR.
            if (condition1 != null)
            {
                condition1 = condition1.Trim();
            }
            if (condition2 != null)
            {
                condition2 = condition2.Trim();
            }
            if (condition1 != null && (condition1.Length == 0 || condition1.StartsWith("//")))
            {
                condition1 = null;
            }
            if (condition2 != null && (condition2.Length == 0 || condition2.StartsWith("//")))
            {
                condition2 = null;
            }
            // A single remaining condition is returned without parentheses; both give "(a) OR
            // (b)".
            if (condition1 == null)
            {
                return condition2;
            }
            if (condition2 == null)
            {
                return condition1;
            }
            return "(" + condition1 + ") OR (" + condition2 + ")";
        }

        /// <summary>
        /// 组合多个条件，用OR连接
        /// </summary>
        /// <param name="conditions">条件数组</param>        
        /// <returns>生成的新条件</returns>
        public static String orConditions(IList conditions)
        {
            // Null or empty input gives null; otherwise it behaves like andConditions but joins
            // with OR.
            if (conditions == null || conditions.Count == 0)
            {
                return null;
            }
            String conditionText = null;
            for (int i = 0, size = conditions.Count; i < size; i++)
            {
                string condition = (string)conditions[i];
                if (condition != null)
                {
                    condition = condition.Trim();
                }
                if (condition != null && (condition.Length == 0 || condition.StartsWith("//")))
                {
                    condition = null;
                }
                if (condition != null)
                {
                    if (conditionText == null)
                    {
                        // The first kept condition starts the text; each later one is appended as
                        // " OR (c)".
                        conditionText = "(" + condition + ")";
                    }
                    else
                    {
                        conditionText += " OR (" + condition + ")";
                    }
                }
            }
            return conditionText;
        }

				/// <summary>
				/// Demonstration routine: registers a VariableManager with some variables, parses a
				/// series of sample formulas and prints each result.
				/// </summary>
				public static void testParse()
				{
            Parser exp = new Parser();
            Node node;
            VariableManager dm = new VariableManager();
            // The VariableManager becomes the only finder, so bracketed names in the samples
            // resolve to its variables.
            exp.registerDataFinder(dm);
            Variable var = new Variable("SYS_TTT",DataType.STRING);
            var.Value = "SYS_N12";
            var.IsReadOnly = true;
            dm.add(var);
            dm.findOrCreate("SYS_N12").Value=12;
            dm.findOrCreate("SYS_N14").Value = 1000;
            // This text has no wildcards, so parseCalcExpression makes a single pass and [0] is
            // that pass's expression.
            node = exp.parseCalcExpression(" [Sys_N6] = [[SYS_TTT]] + [Sys_N11] & [Sys_N15]")[0];
						System.Console.WriteLine(node.GetResult());
            System.Console.WriteLine(dm.find("SYS_N6").Value);
            node = exp.parseEvalExpression("GetUpperLevelCode(\"110101aaa\", \"2,2,2\", false)");
						System.Console.WriteLine(node.GetResult());
    		node = exp.parseEvalExpression("GetUpperLevelCode(\"110101\", \"2,2,2\", false)");
						System.Console.WriteLine(node.GetResult());
            node = exp.parseEvalExpression("GetUpperLevelCode(\"11011\", \"2,2,2\", false)");
						System.Console.WriteLine(node.GetResult());
            node = exp.parseEvalExpression("GetUpperLevelCode(\"1101\", \"2,2,2\", false)");
						System.Console.WriteLine(node.GetResult());
            node = exp.parseEvalExpression("GetUpperLevelCode(\"11\", \"2,2,2\", false)");
						System.Console.WriteLine(node.GetResult());

            node = exp.parseEvalExpression("GetLevelCode(\"11013\", \"2,2,2\", 1, false)");
						System.Console.WriteLine(node.GetResult());
            node = exp.parseEvalExpression("GetLevelCode(\"11013\", \"2,2,2\", 2, false)");
						System.Console.WriteLine(node.GetResult());
            node = exp.parseEvalExpression("GetLevelCode(\"11013\", \"2,2,2\", 3, false)");
						System.Console.WriteLine(node.GetResult());
            node = exp.parseEvalExpression("GetLevelCode(\"11013\", \"2,2,2\", 4, false)");
						System.Console.WriteLine(node.GetResult());
						
            // Mixes the alias 那么 for THEN with prefix operators in "14/-2/+7", which
            // processAsOperator resolves from position.
            node = exp.parseEvalExpression("1.4e01+   (1*2*10.00001/20-14/-2/+7) - IF 123 > 12*3*4 那么 1 ELSE 0");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression ("1+abs(100*23-14)+int(val(\"2287\")+78)+val(\"0998\")*int(val(\"2287\")+78)+val(\"0998\")");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("str(-12,345,678.501800)");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("((0.00106 > 0.5000)OR(3815.0000>=3000.0000 AND(3815.0000<5000.0000))) or 3>1");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("(123-110)/11+0.0*100");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression(" isnull(99.0+7) ");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression(" existchinese(\"i l''ov\\\"e you你 \") ");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression(" month(today()) ");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("40/-4*10");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("R$(\"22\",6)");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("inlist(\"888\",\"7777\",\"7777\",\"888\",\"7777\",\"7777\",\"7777\")");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("DateDif(date(2005,2,1),date(2004,1,1),月)");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("datevalue(\"2004-04-05\")");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("datevalue(\"2004-04-05\") > '2004-4-14 12:3:4'");
						System.Console.Out.WriteLine(node.GetResult().AsString);
		    node = exp.parseEvalExpression("\"\\a\\b\\tavb\\\\\\nrrr\\'\"");
						System.Console.Out.WriteLine(node.GetResult().AsString);
        }

        /// <summary>
        /// 测试SQL文本转换，包括函数转换方法
        /// </summary>
        /// <param name="databaseType"></param>
        public static void testSQL(int databaseType)
        {
            // Parses the same sample formulas as testParse and prints each one's SQL form for the
            // given database type when canConvertToSQL allows it.
            Parser exp = new Parser();
            Node node;
            node = exp.parseEvalExpression("1.4e01+   (1*2*10.00001/20-14/-2/+7) - IF 123 > 12*3*4 那么 1 ELSE 0");
     
            // convertToSQL is called only after canConvertToSQL has approved the node; otherwise a
            // fixed notice is printed.
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression("1+abs(100*23-14)+int(val(\"2287\")+78)+val(\"0998\")*int(val(\"2287\")+78)+val(\"0998\")");
           
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression("str(-12,345,678.501800)");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression("((0.00106 > 0.5000)OR(3815.0000>=3000.0000 AND(3815.0000<5000.0000))) or 3>1");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression("(123-110)/11+0.0*100");
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression(" isnull(99.0+7) ");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression(" existchinese(\"i l''ov\\\"e you你 \") ");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");

            node = exp.parseEvalExpression(" month(today()) ");
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");

            node = exp.parseEvalExpression("40/-4*10");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression("R$(\"22\",6)");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            node = exp.parseEvalExpression("inlist(\"888\",\"7777\",\"7777\",\"888\",\"7777\",\"7777\",\"7777\")");

            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");

            node = exp.parseEvalExpression("DateDif(date(2005,2,1),date(2004,1,1),月)");
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");

            node = exp.parseEvalExpression("datevalue(\"2004-04-05\")");
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");

            node = exp.parseEvalExpression("datevalue(\"2004-04-05\") > '2004-4-14 12:3:4'");
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");

            node = exp.parseEvalExpression("\"\\a\\b\\tavb\\\\\\nrrr\\'\"");
            System.Console.Out.WriteLine((node.canConvertToSQL(databaseType)) ? node.convertToSQL(databaseType, false) : "不能转换成SQL");
            System.Console.Out.WriteLine(node.GetResult().AsString);

        }
        /// <summary>
        /// 入口函数，运行控制台程序
        /// </summary>
        /// <param name="args"></param>
        [System.STAThread]
        public static void Main(String[] args)
        {
            // Elapsed time is measured as the difference of two tick counts converted to
            // milliseconds.
            var time1 = System.DateTime.Now;
            // Ticks since DateTime.MinValue divided by TicksPerMillisecond gives a millisecond
            // count from the same fixed origin for both readings.
            var second = (time1.Ticks - DateTime.MinValue.Ticks) / TimeSpan.TicksPerMillisecond;
            // 公式解析测试
            testParse();

            // Subtracting the first reading leaves the milliseconds spent in testParse, which are
            // printed.
            second = (System.DateTime.Now.Ticks - DateTime.MinValue.Ticks) / TimeSpan.TicksPerMillisecond - second;
            Console.Out.WriteLine();
            Console.Out.Write("执行耗时" + second);
        }


    }
} // end class Parser
