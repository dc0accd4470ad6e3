/*
 * Checks ExtractionFactory against the plug-ins declared with LateBinding above. Each
 * CreateExtractionHelper call builds a new HostExtraction, while CreatePenetrateQueryHelper
 * returns the same HostPenetrateQuery every time. The two host classes only satisfy their
 * interfaces. The test checks types and object identity and never calls their methods, each of
 * which throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using CaltaFen.Framework.Asm;
using CaltaFen.Nep;
using CaltaFen.ROL.CWExtractionInterface.Extraction;
using CaltaFen.ROL.CWExtractionInterface.PenetrateQuery;
using CaltaFen.ROL.CWExtractionInterface.Tests;
using CaltaFen.ROL.Definitions;
using Xunit;

// The plug-ins the host would hand in.
[assembly: LateBinding(typeof(IExtraction), typeof(HostExtraction))]
[assembly: LateBinding(typeof(IPenetrateQuery), typeof(HostPenetrateQuery))]

namespace CaltaFen.ROL.CWExtractionInterface.Tests
{
    public class ExtractionFactoryTests
    {
        [Fact]
        public void FactoryGivesANewExtractionEachCallAndOneSharedPenetrateQuery()
        {
            IExtraction first = ExtractionFactory.CreateExtractionHelper();
            IExtraction second = ExtractionFactory.CreateExtractionHelper();
            // Both results are the type named for IExtraction in this assembly's LateBinding
            // attribute.
            Assert.IsType<HostExtraction>(first);
            Assert.IsType<HostExtraction>(second);
            // Two calls give two instances, so the factory does not keep extraction helpers.
            Assert.NotSame(first, second);

            // Resolved through the LateBinding attribute for IPenetrateQuery.
            IPenetrateQuery query = ExtractionFactory.CreatePenetrateQueryHelper();
            Assert.IsType<HostPenetrateQuery>(query);
            // The second call returns the very object from the first, so the factory holds one
            // penetrate query and hands it out again.
            Assert.Same(query, ExtractionFactory.CreatePenetrateQueryHelper());
        }
    }

    /// <summary>
    /// Registered for IPenetrateQuery above; the test checks only its type.
    /// </summary>
    public class HostPenetrateQuery : IPenetrateQuery
    {
        public string GetRequestJsonString(IContext rolContext, string entity, int taskId, string period, string dataAreaCode, int formid, List<int> dataLinks, Dictionary<string, string> dictString)
        {
            // Any call fails; the test makes none.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Registered for IExtraction above. The properties are plain auto-properties and every method
    /// throws, so the class can be built and compared but never run.
    /// </summary>
    public class HostExtraction : IExtraction
    {
        public IContext ExtractionContext { get; set; }
        public int TaskId { get; set; }
        public string Period { get; set; }
        public string DataAreaCode { get; set; }
        public string Entity { get; set; }
        public string EntityTitle { get; set; }
        public string ComputerName { get; set; }
        public string IpAddress { get; set; }
        public bool ExtractFormbyForm { get; set; }

        /// <summary>
        /// Extraction takes its log by ref, as the interface declares; here it is never reached.
        /// </summary>
        public bool Extraction(string[] forms, FormulaSchemeDefine formulaSchemeDefine, bool isIncludeUncharged, ref List<string> logLit, string startAccount, string endAccount, string startDateTime, string endDateTime) { throw new NotSupportedException(); }
        public bool SaveReportData(ref List<string> logLit, bool isBestrowData) { throw new NotSupportedException(); }
        public FormulaSchemeDefine GetFormulaScheme(int taskid, string period, string dataAreaCode, string entity, int userid, string username, FormDefine formDefine) { throw new NotSupportedException(); }
        public List<int> GetCwDataLinks(int taskId, string period, string dataAreaCode, string entity, int formId) { throw new NotSupportedException(); }
        public FormulaDefine GetRelatedFormulas(int taskId, string period, string dataAreaCode, string entity, int formId, int dataLinkId) { throw new NotSupportedException(); }
        public Dictionary<string, FormulaDefine> GetRelatedFormulasDictry(int taskId, string period, string dataAreaCode, string entity, int formId, int dataLinkId) { throw new NotSupportedException(); }
        public ICollection<FormulaDefine> GetRelatedFormulas(int taskId, string period, string dataAreaCode, string entity, int formId, List<int> dataLinkIds) { throw new NotSupportedException(); }
        public ICollection<FormulaDefine> GetAllRelatedFormulas(int taskId, string period, string dataAreaCode, string entity, int formId) { throw new NotSupportedException(); }
        public string TransformFormula(int taskId, string defaultFormName, string expression) { throw new NotSupportedException(); }
        public string ValidateFormula(string expression, int defaultTaskId, string defaultFormName, string formulaFlag) { throw new NotSupportedException(); }
        public void CalcBeforeOrAfterExtract(List<int> formIDs, ref List<string> logList, ExtractCalcType beforeOrAfter) { throw new NotSupportedException(); }
    }
}
