using System.Collections.Generic;
using CaltaFen.Nep;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query
{
    /// <summary>One header cell an indicator shows; a cell with children shows them instead.</summary>
    public class HeadCellInfo
    {
        public HeadCellInfo()
        {
            Childs = new List<HeadCellInfo>();
            GlobalFieldSet = new List<int>();
        }

        public string Code { get; set; }
        public string Title { get; set; }
        public bool IsSql { get; set; }
        public bool IsExp { get; set; }
        public int DotNum { get; set; }
        public FieldType DataType { get; set; }
        public ICollection<int> GlobalFieldSet { get; set; }
        public List<HeadCellInfo> Childs { get; private set; }
    }

    /// <summary>
    /// A selected survey topic (a question of a survey) of a block. Plain minimum: the survey
    /// system is not in the tree, so a topic shows as one header cell, its code an expression.
    /// </summary>
    public class QuerySelectItemOfTopic : QuerySelectItem
    {
        public int SurveyId { get; set; }
        /// <summary>whether the topic is a plain field rather than a statistic</summary>
        public bool IsField { get; set; }

        /// <summary>The header cells of the topic; startIndex is the index of the first.</summary>
        public List<HeadCellInfo> GetHeadCells(int taskId, IContext context, bool maxDetail,
            Survey.Statistical.StatiscalBase rule, out int startIndex)
        {
            startIndex = 0;
            HeadCellInfo cell = new HeadCellInfo { Code = Code, Title = rule != null && !string.IsNullOrEmpty(rule.Title) ? rule.Title : Title, IsExp = true, DotNum = DotNum, DataType = FieldType };
            return new List<HeadCellInfo> { cell };
        }
    }
}

namespace CaltaFen.ROL.Survey.Statistical
{
    /// <summary>A statistic a block computes over a survey topic (plain minimum: its title).</summary>
    public class StatiscalBase
    {
        public string Title { get; set; }
    }
}

namespace CaltaFen.ROL.Survey.Common
{
    /// <summary>Survey helpers the query uses (plain minimum: the survey tables are not in the tree).</summary>
    public static class TopicUtils
    {
        /// <summary>The row filter that keeps a survey's answers: none, as the answers carry no survey column here.</summary>
        public static string GetQueryRowFilter(int surveyId)
        {
            return null;
        }
    }
}
