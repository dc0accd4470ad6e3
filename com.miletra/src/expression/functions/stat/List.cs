/*
 * Defines the statistical functions of the expression language as Function subclasses that also
 * act as FunctionNodeCreator factories. At parse time each createFunctionNode wraps the parsed
 * parameters in an AnalFunctionNode, tagged with a FUNCCODE constant and a result type, and
 * evaluation goes through that node rather than through these classes. StatFunction makes
 * judgeResultType and the NodeList callFunction throw, and reports no SQL conversion.
 * MultStatFunction adds a callFunction over a StatItemSet. The three ratio functions implement it
 * by filtering paired value lists and dividing their totals.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

using com.miletra.expression.nodes;
using com.miletra.expression.data;
using com.miletra.expression.query;
using com.miletra.expression.executors;
using com.miletra.expression.token;

namespace com.miletra.expression.functions.stat{
    //LIST 函数不用读数据库字段，不用加为动态库字段
    //但是随时参数 可能是 动态库，也可能是常量，也存在多维动态库情况。
    //多期动态库情况下，一个LIST存在多种 返回类型
    /// <summary>
    /// 罗列数据项函数
    /// </summary>
    public class List : Function, FunctionNodeCreator{
        /// <summary>
        /// Registers LIST in the statistics group with one parameter. Unlike the classes below, it
        /// derives from Function directly rather than from StatFunction, so it keeps Function's own
        /// callFunction and SQL methods.
        /// </summary>
        public List(): base("LIST", "罗列数据项", "统计函数"){
            this.appendParameter("data", "数值项", 0); //类型实际上是动态的
        }

        /// <summary>
        /// With no parameters, a default AnalFunctionNode is returned with no function code and no
        /// parameters set. Otherwise the node is tagged FUNCCODE_LIST and takes its result type
        /// from the first parameter, so LIST over a string field yields a string-typed node.
        /// </summary>
        public FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            if (parameters.Count<=0) return new AnalFunctionNode();
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_LIST, parameters[0].GetResultType(),token, function)
            {
                Parameters = parameters
            };
        }

        /// <summary>
        /// 返回第一个参数的类型。
        /// </summary>
        /// <param name="parameters">表达式节点列表</param>
        /// <returns>结果类型</returns>
        public override int judgeResultType(NodeList parameters){
            // Gives the same type that createFunctionNode assigns to a non-empty LIST node.
            return parameters[0].GetResultType();
        }
    }
    /// <summary>
    /// Base for the aggregate functions whose work is done by AnalFunctionNode. It answers no type
    /// and no value itself, and subclasses supply the evaluating node through createFunctionNode.
    /// </summary>
    public class StatFunction : Function, FunctionNodeCreator{
        public StatFunction(string name, string title, string group) : base(name, title, group){ }

        /// <summary>
        /// Throws on every call. A stat function's result type is the one its createFunctionNode
        /// passes to the AnalFunctionNode.
        /// </summary>
        public override int judgeResultType(NodeList parameters){
            throw new System.InvalidOperationException("函数不被支持，或者使用方式不正确");
        }

        public override AbstractData callFunction(ExprExecContext context, NodeList parameters){
            //注意：StatFunction是在AnalFunctionNode里处理的，这种函数的callFunction方法不会被执行，处理过程参加AnalFunctionNode源代码
            throw new System.InvalidOperationException("函数不被支持，或者使用方式不正确");
        }

        /// <summary>
        /// Returns null unless overridden. Each function class below overrides it; MultStatFunction
        /// does not.
        /// </summary>
        public virtual FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            return null;
        }

        //此方法没有实现的必要
        public override bool canConvertToSQL(int databaseType, NodeList parameters){
            // Always false for stat functions, and no class in this file overrides it.
            return false;
        }
    }

    /// <summary>
    /// 最大值函数
    /// </summary>
    public class Max : StatFunction{
        public Max()
            : base("MAX", "统计最大值", "统计函数"){
            // Declares a single parameter; the other single-argument aggregates in this file
            // declare theirs the same way.
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // MAX, MIN, FIRST, LAST and SUM differ only in the FUNCCODE passed. Each copies the
            // first parameter's type as the result type, so MAX over an INTEGER field builds an
            // INTEGER node.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_MAX, parameters[0].GetResultType(), token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 最小值函数
    /// </summary>
    public class Min : StatFunction{
        public Min()
            : base("MIN", "统计最小值", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_MIN, parameters[0].GetResultType(), token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 第一个值函数
    /// </summary>
    public class First : StatFunction{
        public First()
            : base("FIRST", "统计第一个值", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_FIRST, parameters[0].GetResultType(), token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 最后一个值函数
    /// </summary>
    public class Last : StatFunction{
        public Last()
            : base("LAST", "统计最后一个值", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_LAST, parameters[0].GetResultType(), token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 合计函数
    /// </summary>
    public class Sum : StatFunction{
        public Sum()
            : base("SUM", "统计总和", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // The sum keeps the argument's type, so summing an INTEGER field yields an
            // INTEGER-typed node.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_SUM, parameters[0].GetResultType(),token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 平均值函数
    /// </summary>
    public class Avg : StatFunction{
        public Avg()
            : base("AVG", "统计平均数（统计零值，忽略空值）", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // The average also takes the argument's type instead of a floating type, so an INTEGER
            // argument gives an INTEGER-typed node.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_AVG, parameters[0].GetResultType(), token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 平均值函数
    /// </summary>
    public class AvgIgnoreZero : StatFunction{
        public AvgIgnoreZero()
            : base("AVG_IZ", "统计平均数（忽略零值和空值）", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // In this file, only the function code distinguishes AVG_IZ from AVG and AVG_N; the
            // zero and null rules in the titles are not applied here.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_AVG_IGNOREZERO, parameters[0].GetResultType(),token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 平均值函数
    /// </summary>
    public class AvgIncludeNull : StatFunction{
        public AvgIncludeNull()
            : base("AVG_N", "统计平均数（统计零值和空值）", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_AVG_INCLUDE_NULL, parameters[0].GetResultType(),token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 取总条数函数
    /// </summary>
    public class Count : StatFunction{
        public Count()
            : base("COUNT", "统计总条数（统计零值，忽略空值）", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // COUNT fixes the result type to INTEGER whatever the argument type, so COUNT over a
            // string field still yields an integer node.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_COUNT, DataTypeConstants.INTEGER,token, function)
            {
                Parameters = parameters
            };
        }
    }
    
    /// <summary>
    /// 取总条数函数
    /// </summary>
    public class CountIgnoreZero : StatFunction{
        public CountIgnoreZero()
            : base("COUNT_IZ", "统计总条数（忽略零值和空值）", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // Same as COUNT apart from FUNCCODE_COUNT_IGNOREZERO.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_COUNT_IGNOREZERO, DataTypeConstants.INTEGER, token, function)
            {
                Parameters = parameters
            };
        }
    }

    /// <summary>
    /// 取总条数函数
    /// </summary>
    public class CountIncludeNull : StatFunction{
	    public CountIncludeNull()
            : base("COUNT_N", "统计总条数（统计零值和空值）", "统计函数"){
            this.appendParameter("number", "数值", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // Same as COUNT apart from FUNCCODE_COUNT_INCLUDENULL.
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_COUNT_INCLUDENULL, DataTypeConstants.INTEGER, token, function) {
	                Parameters = parameters
	            };
        }
    }
    /// <summary>
    /// Base for functions that combine two aggregated series. It adds a callFunction overload
    /// taking a StatItemSet, and the base version returns null.
    /// </summary>
    public class MultStatFunction : StatFunction{
        public MultStatFunction(String name, String title, String group) : base(name, title, group){
        }
        //重载的方法
        virtual public AbstractData callFunction(ExprExecContext context, StatItemSet statItemSet){
            return null;
        }
    }

    /// <summary>
    /// 上标杆函数
    /// </summary>
    public class UpperBenchMark : StatFunction{
        public UpperBenchMark()
            : base("UPPERBENCHMARK", "求上标杆值", "统计函数"){
            // The parameter is declared with DataTypes.Float, while createFunctionNode accepts any
            // of the three numeric type constants.
            this.appendParameter("number", "数值", DataTypes.Float);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // An argument that is not NUMBER, INTEGER_NUMBER or INTEGER is rejected with
            // DataTypeError at parse time. An accepted type becomes the node's result type.
            int type = parameters[0].GetResultType();
            switch (type)
            {
                case DataTypeConstants.NUMBER:
                case DataTypeConstants.INTEGER_NUMBER:
                case DataTypeConstants.INTEGER:
                    break;
                default:
                    throw new DataTypeError("UPPERBENCHMARK函数的参数必须是数值类型");
            }
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_UPPERBENCHMARK, type, token, function)
            {
                Parameters = parameters
            };
        }
    }


    /// <summary>
    /// 下标杆函数
    /// </summary>
    public class LowerBenchMark : StatFunction{
        public LowerBenchMark()
            : base("LOWERBENCHMARK", "求下标杆值", "统计函数"){
            this.appendParameter("number", "数值", DataTypes.Float);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // Same numeric check and typing as UPPERBENCHMARK, but tagged FUNCCODE_LOWERBENCHMARK.
            int type = parameters[0].GetResultType();
            switch (type)
            {
                case DataTypeConstants.NUMBER:
                case DataTypeConstants.INTEGER_NUMBER:
                case DataTypeConstants.INTEGER:
                    break;
                default:
                    throw new DataTypeError("LOWERBENCHMARK函数的参数必须是数值类型");
            }
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_LOWERBENCHMARK, type, token, function)
            {
                Parameters = parameters
            };
        }
    }


    /// <summary>
    /// 平均值（占比）函数
    /// </summary>
    public class AvgRate : MultStatFunction{
        /// <summary>
        /// Two parameters: the first series is summed as numerators and the second as denominators.
        /// </summary>
        public AvgRate():base("AVG_R", "统计（占比）平均数", "统计函数"){
            this.appendParameter("number1", "数值1", 0);
            this.appendParameter("number2", "数值2", 0);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // Only a lower bound is checked here, so a third parameter passes parsing, whereas
            // callFunction requires exactly two stat items.
            if (parameters.Count < 2)
                throw new DataTypeError("AVG_R函数的参数值不能少于 2 个");
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_AVG_RATE, parameters[0].GetResultType(),token, function)
            {
                Parameters = parameters
            };
        }

        //注意：
        //AvgRate 实际上是一个纸上函数，这个方法没有机会执行到
        public override AbstractData callFunction(ExprExecContext context, StatItemSet statItemSet){
            if (statItemSet.Count != 2)
                throw new DataTypeError("AVG_R函数的参数值不能少于 2 个");
            // Each stat item's result must hold a List<Double> of per-row values. Another type
            // makes the cast throw InvalidCastException, while a null object casts to null and is
            // caught by the check below.
            List<Double> arr1 = (List<Double>)statItemSet[0].GetResult().AsObject;
            List<Double> arr2 = (List<Double>)statItemSet[1].GetResult().AsObject;

            // The two series pair up row by row, so their lengths must match.
            if (arr1 == null || arr2 == null || arr1.Count != arr2.Count) throw new DataTypeError("AVG_R函数内部处理错误");

            // Walks backwards so that RemoveAt(i) only shifts entries already visited, and drops a
            // pair when either value is zero or NaN. Removal acts on the list objects taken from
            // the stat items. For arr1 = [10, 0, 6] and arr2 = [20, 5, 0], indexes 2 and 1 are
            // removed, leaving [10] and [20].
            for (int i = arr1.Count - 1; i >= 0; i--){
                double number1 = arr1[i];
                double number2 = arr2[i];
                if (number1 == 0 || double.IsNaN(number1)){
                    arr1.RemoveAt(i);
                    arr2.RemoveAt(i);
                }
                else if (number2 == 0 || double.IsNaN(number2)){
                    arr1.RemoveAt(i);
                    arr2.RemoveAt(i);
                }
            }

            double total1 = 0, total2 = 0;
            for (int i = 0, n = arr1.Count; i < n; i++){
                total1 += arr1[i];
                total2 += arr2[i];
            }
            // Zero when no pair is left, or when the remaining denominators cancel, such as 3 and
            // -3. The result is then null instead of a division by zero.
            if (total2 == 0) return FloatData.NULL;
            // With the trace above, 10 / 20 gives 0.5.
            return new FloatData(total1 / total2);
        }
    }


    /// <summary>
    /// 上标杆平均值计算（占比）函数
    /// </summary>
    public class UpperBenchMarkRate : MultStatFunction{
        public UpperBenchMarkRate()
            : base("UPPERBENCHMARK_R", "求（占比）上标杆值", "统计函数"){
            this.appendParameter("number1", "数值1", DataTypes.Float);
            this.appendParameter("number2", "数值2", DataTypes.Float);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            // Exactly two parameters are required, and both must be of a numeric type.
            if (parameters.Count != 2)
                throw new DataTypeError("UPPERBENCHMARK_R函数的参数值不能少于 2 个");
            int type = parameters[0].GetResultType();
            switch (type)
            {
                case DataTypeConstants.NUMBER:
                case DataTypeConstants.INTEGER_NUMBER:
                case DataTypeConstants.INTEGER:
                    break;
                default:
                    throw new DataTypeError("UPPERBENCHMARK_R函数的参数必须是数值类型");
            }
            // type is overwritten with the second parameter's type, and that type becomes the
            // node's result type.
            type = parameters[1].GetResultType();
            switch (type)
            {
                case DataTypeConstants.NUMBER:
                case DataTypeConstants.INTEGER_NUMBER:
                case DataTypeConstants.INTEGER:
                    break;
                default:
                    throw new DataTypeError("UPPERBENCHMARK_R函数的参数必须是数值类型");
            }
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_UPPERBENCHMARK_RATE, type, token, function)
            {
                Parameters = parameters
            };
        }

        public override AbstractData callFunction(ExprExecContext context, StatItemSet statItemSet){
            // Requires exactly two stat items, each holding a List<double>, with the same null and
            // length checks as AVG_R.
            if (statItemSet.Count != 2)
                throw new DataTypeError("UPPERBENCHMARK_R函数的参数值不能少于 2 个");

            List<double> values1 = (List<double>)statItemSet[0].GetResult().AsObject;
            List<double> values2 = (List<double>)statItemSet[1].GetResult().AsObject;

            if (values1 == null || values2 == null || values1.Count != values2.Count)
                throw new DataTypeError("UPPERBENCHMARK_R函数内部处理错误");

            // Same filtering as AVG_R: pairs with a zero or NaN on either side are removed,
            // walking backwards.
            for (int i = values1.Count - 1; i >= 0; i--){
                double number1 = values1[i];
                double number2 = values2[i];
                if (number1 == 0 || double.IsNaN(number1)){
                    values1.RemoveAt(i);
                    values2.RemoveAt(i);
                }
                else if (number2 == 0 || double.IsNaN(number2)){
                    values1.RemoveAt(i);
                    values2.RemoveAt(i);
                }
            }

            int n = values1.Count;
            // The benchmark is computed only when at least one pair survives; otherwise the result
            // is 0, not null.
            if (n > 0){
                double total1 = 0, total2 = 0;
                // temp keeps each row's own ratio so it can be compared with the pooled average in
                // the second pass.
                double[] temp = new double[n];
                for (int i = 0; i < n; i++){
                    double number1 = values1[i];
                    double number2 = values2[i];
                    total1 += number1;
                    total2 += number2;
                    temp[i] = number1 / number2;
                }

                if (total2 == 0)
                    return FloatData.NULL;
                // avg is the pooled ratio of totals, not the mean of per-row ratios. For values1 =
                // [1, 3, 2] and values2 = [4, 4, 2], the ratios are [0.25, 0.75, 1.0] and avg = 6
                // / 10 = 0.6.
                double avg = total1 / total2;

                total1 = 0;
                total2 = 0;
                int total = 0;
                // The second pass sums only rows whose ratio is strictly above the pooled average.
                // In the example, rows 1 and 2 qualify, giving (3 + 2) / (4 + 2) ≈ 0.833.
                for (int i = 0; i < n; i++){
                    if (temp[i] > avg){
                        total1 += values1[i];
                        total2 += values2[i];
                        total++;
                    }
                }

                // No row is strictly above the average when all ratios are equal, and the average
                // itself is then returned.
                if (total == 0)
                    return new FloatData(avg);
                // The selected denominators can still sum to zero when they have mixed signs.
                if (total2 == 0)
                    return FloatData.NULL;

                return new FloatData(total1 / total2);
            }
            return new FloatData(0);
        }
    }

    /// <summary>
    /// 下标杆平均值计算（占比）函数
    /// </summary>
    public class LowerBenchMarkRate : MultStatFunction{
        public LowerBenchMarkRate()
            : base("LOWERBENCHMARK_R", "求（占比）下标杆值", "统计函数"){
            this.appendParameter("number1", "数值1", DataTypes.Float);
            this.appendParameter("number2", "数值2", DataTypes.Float);
        }

        public override FunctionNode createFunctionNode(Token token, Function function, NodeList parameters){
            if (parameters.Count != 2)
                throw new DataTypeError("LOWERBENCHMARK_R函数的参数值不能少于 2 个");
            int type = parameters[0].GetResultType();
            switch (type)
            {
                case DataTypeConstants.NUMBER:
                case DataTypeConstants.INTEGER_NUMBER:
                case DataTypeConstants.INTEGER:
                    break;
                default:
                    throw new DataTypeError("LOWERBENCHMARK_R函数的参数必须是数值类型");
            }
            type = parameters[1].GetResultType();
            switch (type)
            {
                case DataTypeConstants.NUMBER:
                case DataTypeConstants.INTEGER_NUMBER:
                case DataTypeConstants.INTEGER:
                    break;
                default:
                    throw new DataTypeError("LOWERBENCHMARK_R函数的参数必须是数值类型");
            }
            return new AnalFunctionNode(AnalFunctionNode.FUNCCODE_LOWERBENCHMARK_RATE, type, token, function)
            {
                Parameters = parameters
            };
        }

        /// <summary>
        /// Mirrors UPPERBENCHMARK_R with the comparison reversed, using the same checks, filtering
        /// and pooled average.
        /// </summary>
        public override AbstractData callFunction(ExprExecContext context, StatItemSet statItemSet){
            if (statItemSet.Count != 2)
                throw new DataTypeError("LOWERBENCHMARK_R函数的参数值不能少于 2 个");

            List<double> values1 = (List<double>)statItemSet[0].GetResult().AsObject;
            List<double> values2 = (List<double>)statItemSet[1].GetResult().AsObject;

            if (values1 == null || values2 == null || values1.Count != values2.Count)
                throw new DataTypeError("LOWERBENCHMARK_R函数参数个数处理错误");
            
            for (int i = values1.Count - 1; i >= 0; i--){
                double number1 = values1[i];
                double number2 = values2[i];
                if (number1 == 0 || double.IsNaN(number1)){
                    values1.RemoveAt(i);
                    values2.RemoveAt(i);
                }
                else if (number2 == 0 || double.IsNaN(number2)){
                    values1.RemoveAt(i);
                    values2.RemoveAt(i);
                }
            }

            int n = values1.Count;
            if (n > 0){
                double total1 = 0, total2 = 0;
                double[] temp = new double[n];
                
                for (int i = 0; i < n; i++){
                    double number1 = values1[i];
                    double number2 = values2[i];
                    total1 += number1;
                    total2 += number2;
                    temp[i] = number1 / number2;
                }
                if (total2 == 0) return FloatData.NULL;

                double avg = total1 / total2;

                total1 = 0;
                total2 = 0;
                int total = 0;
                for (int i = 0; i < n; i++){
                    // Keeps rows strictly below the pooled average. With the UPPERBENCHMARK_R
                    // example, only row 0 qualifies and the result is 1 / 4 = 0.25.
                    if (temp[i] < avg){
                        total1 += values1[i];
                        total2 += values2[i];
                        total++;
                    }
                }

                // When every ratio equals the average, nothing is selected and the average is
                // returned.
                if (total == 0) return new FloatData(avg);
                else if (total2 == 0) return FloatData.NULL;

                return new FloatData(total1 / total2);
            }
            // Returns 0 when no pair survives filtering.
            return new FloatData(0);
        }
    }
}
