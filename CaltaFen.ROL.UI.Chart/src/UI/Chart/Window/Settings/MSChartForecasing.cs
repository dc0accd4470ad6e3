/*
 * Serializable forecasting options that ToForecasingParameterString turns into one comma-separated
 * parameter string. The defaults are disabled, linear regression, 5 points and no error values.
 */
namespace CaltaFen.ROL.UI.Chart.Window.Settings
{
    /// <summary>
    /// 预测线设置, 用于 FinancialFormula.Forecasting
    /// </summary>
    [System.Serializable]
    public class MSChartForecasing
    {
        public bool Enable { get; set; }

        public RegressionType RegressionType { get; set; }

        /// <summary>
        /// 预测的点数
        /// </summary>
        public int Period { get; set; }

        /// <summary>
        /// 是否计算近似误差
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// 是否计算预测误差
        /// </summary>
        public bool ForecasingError { get; set; }

        public MSChartForecasing()
        {
            this.Enable = false;
            this.RegressionType = RegressionType.Linear;
            this.Period = 5;
            this.Error = false;
            this.ForecasingError = false;
        }

        /// <summary>
        /// 参数格式: 回归类型,预测周期,近似误差,预测误差; 多项式回归以其次数(2)表示
        /// </summary>
        public string ToForecasingParameterString()
        {
            // Bool.ToString gives "True" or "False", so both flags are lower-cased. The defaults
            // give "Linear,5,false,false". Polynomial with Error set gives "2,5,true,false".
            string regression = this.RegressionType == RegressionType.Polynomial ? "2" : this.RegressionType.ToString();
            return regression + "," + this.Period + "," + this.Error.ToString().ToLower() + "," + this.ForecasingError.ToString().ToLower();
        }
    }
}
