/*
 * Defines Node, the base of the expression tree. A parsed element keeps the token it came from,
 * reports a result type and a result, describes itself, searches and walks its children, and takes
 * part in SQL and JavaScript generation. The defaults here fit a childless leaf whose type is
 * unknown, whose value is an error, and which converts to neither SQL nor JavaScript. Subclasses
 * override the parts they support, while the generic recursive walks come from NodeContainer
 * through ChildCount and GetChild.
 */
using System;
using System.IO;
using System.Collections;

using com.miletra.expression.token;
using com.miletra.expression.data;
using com.miletra.expression.query;
using com.miletra.expression.executors;
using CaltaFen.JavaLib.Util;
using System.Collections.Generic;
using System.Text;

namespace com.miletra.expression.nodes{
	/// <summary>
	/// 表达式树的节点对象。
	///
	/// 子类会覆盖的方法：
	/// getDescription()、getResultType()
	/// 
	/// 叶子节点应该覆盖的方法：
	/// getResult(ExprExecContext context)、getResultText(ExprExecContext context)
    /// </summary>
    public class Node : NodeContainer, IConvertToJs{
        /// <summary>
        /// 对应的词法符。
        /// 节点存储对应的词法符（在表达式解释的时候）。
        /// @since 2.5
        /// </summary>
        protected Token _token;

        /// <summary>
        /// @param token
        /// 词法符。
        /// 初始化并存储词法符
        /// @since 2.5
        /// </summary>
        /// <param name="token">词法符</param>
        public Node(Token token){
            // No null check is made, and releaseParsingInfo clears the token later.
            this._token = token;
        }

        /// <summary>
        /// 节点对应的词法符 get方法
        /// </summary>
        public Token Token{
            get{
                return _token;
            }
            set{
                this._token = value;
            }
        }

        public override int ChildCount{
            get{
                // A plain Node has no children, so each recursive walk stops at it.
                return 0;
            }
        }

        public override Node GetChild(int index){
            return null;
        }

        /// <summary>
        /// 返回该节点的表达式文本。缺省简单返回节点的类型名称。
        /// </summary>
        /// @param getAider
        /// 取得节点文本的辅助器。
        /// @return 节点的表达式文本。
        /// <param name="getAider">取得节点文本的辅助器</param>
        /// <returns>节点的表达式文本</returns>
        public virtual String GetDescription(Object getAider){
            // Falls back to the runtime class name, such as "Node" for a plain node; getAider is
            // not used here.
            return this.GetType().Name;
        }

        /// <summary>
        /// 取得表达式返回值类型，具体定义参见JIO.DataType。
        /// </summary>
        /// @return 数据类型ID。缺省为ID_UNKNOWN。
        public virtual int GetResultType(){
            return DataTypeConstants.TYPE_UNKNOWN;
        }

        /// <summary>
        /// 取得表达式执行结果。
        /// </summary>
        /// @param context
        /// 执行上下文。
        /// @return 表达式值。
        public virtual AbstractData GetResult(ExprExecContext context){
            // An unsupported value does not throw, unlike the SQL methods; it yields
            // ErrorData.ERROR.
            return ErrorData.ERROR;
        }

        /// <summary>
        /// 不需要执行上下文的取值（常量表达式，如解析时求常量的值）。
        /// </summary>
        public AbstractData GetResult(){
            // Passes a null context, so only nodes that can be evaluated without one, such as
            // constants, give a meaningful value here.
            return GetResult(null);
        }

        /// <summary>
        /// 查找指定类型的节点。
        /// </summary>
        /// <param name="nodeClass"></param>
        /// <returns></returns>
        public Node FindNode(Type nodeClass){
            // Depth-first and pre-order: the node itself is tested first, then each child and its
            // subtree in index order. The first match in that order is returned, or null if there
            // is none.
            if (nodeClass.IsAssignableFrom(this.GetType())) return this;
            for (int i = 0, count = ChildCount; i < count; i++){
                Node node = GetChild(i);
                if (nodeClass.IsAssignableFrom(node.GetType())) return node;
                Node result = node.FindNode(nodeClass);
                if (result != null) return result;
            }
            return null;
        }

        /// <summary>
        /// 列出本节点使用的字段构建器。
        /// </summary>
        /// @param queryFieldBuilders
        /// 结果集。
        /// 树节点包含动态区域时需要使用QueryFieldBuilder来构建query the db。在此对象中加入构建者。
        public virtual void ListQueryFieldBuilder(List<QueryFieldBuilder> queryFieldBuilders){
            // The base only forwards to the children, so the builders are added by overriding
            // subclasses, and the list accumulates across the whole subtree.
            for (int i = 0, count = ChildCount; i < count; i++){
                Node node = GetChild(i);
                node.ListQueryFieldBuilder(queryFieldBuilders);
            }
        }

        /// <summary>
        /// 列出本节点包含的“DimensionRestrictNode”集合形如：unit in ([原单位编码])
        ///
        /// 目前在进行SQL行过滤的过程中需要特殊处理，所以新增此方法
        ///
        /// </summary>
        /// <param name="nodes"></param>
        public void listDimensionRestrictNodes(ArrayList nodes){
            // Only descendants are tested, not the node itself. A match is still descended into,
            // so nested restrict nodes are listed too, parent before child.
            for (int i = 0, count = ChildCount; i < count; i++){
                Node node = GetChild(i);
                if (node is DimensionRestrictNode) nodes.Add(node);
                node.listDimensionRestrictNodes(nodes);
            }
        }

        /**
         * 为JIT提供释放token链表的方法
         */
        public override void releaseParsingInfo(){
            // After this the Token property returns null.
            this._token = null;
        }


        public String ID{
            get{
                // Every node reports the same ID.
                return "0";
            }
        }

        virtual public void generateJavaCode(StreamWriter writer, String resultID, Boolean isAssign){
        }

        /// <summary>
        /// 转换成SQL。
        /// </summary>
        /// <param name="databaseType"></param>
        /// <param name="useNvlCalc"></param>
        /// <returns>字符串类型</returns>
        public String convertToSQL(int databaseType, Boolean useNvlCalc){
            // Uses a 512-char buffer and generates as a non-assignment. A node that does not
            // override generateSQLExpression throws InvalidOperationException here.
            System.Text.StringBuilder sqlBuffer = new System.Text.StringBuilder(512);
            generateSQLExpression(databaseType, sqlBuffer, useNvlCalc, false);
            return sqlBuffer.ToString();
        }

        /// <summary>
        /// 获取是否可以转换成SQL的标志
        /// </summary>
        /// <param name="databaseType"></param>
        /// <returns></returns>
        virtual public Boolean canConvertToSQL(int databaseType){
            // Defaults to false. A node that returns true must also override generateSQLExpression
            // and generateSQLIsNull, whose base versions throw.
            return false;
        }

        /// <summary>
        /// 获取是否可以转换成JavaScript的标志
        /// </summary>
        /// <returns></returns>
        virtual public Boolean canConvertToJS()
        {
            return false;
        }

        /// <summary>
        /// 判断是否可以转换为js的执行方式
        /// </summary>
        /// <returns></returns>
        virtual public Boolean canConvertToInterfaceJS()
        {
            return false;
        }

        virtual public void generateSQLExpression(int databaseType, System.Text.StringBuilder sqlBuffer, Boolean useNvlCalc, Boolean isAssign){
            throw new System.InvalidOperationException("不能转换成SQL");
        }

        virtual public void generateSQLIsNull(int databaseType, StringBuilder sqlBuffer, Boolean fixNvlCalcNull){
            throw new System.InvalidOperationException("不能转换成SQL");
        }

        [JsConstruct(0, ParamType.Name, true)]
        virtual public string JsType
        {
            get
            {
                // Subclasses override this to report their own type name.
                return "Node";
            }
        }

        public void GenerateJavaScriptObj(StringBuilder objStringBuilder, String varName, List<ConstructParamValue> constructParams, JsObjNameGenerator objName)
        {
            // Delegates to the shared ConvertToJs helper, passing this node as the object to
            // describe.
            ConvertToJs.GenerateJavaScriptObj(this, objStringBuilder, varName, constructParams, objName);
        }
    }
}
