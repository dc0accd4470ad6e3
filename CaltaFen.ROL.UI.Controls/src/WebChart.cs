/*
 * Declares an abstract chart model over IWebChartProvider whose constructors only forward name and
 * scope to Model.
 */
using CaltaFen.ROL.UI.Model;

namespace CaltaFen.ROL.UI.Controls
{
    /// <summary>
    /// 图表
    /// </summary>
    public abstract class WebChart : Model<IWebChartProvider>, IWebChart
    {
        protected WebChart() { }
        protected WebChart(string name, ScopeCode scope) : base(name, scope) { }
    }
}
