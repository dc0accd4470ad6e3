using System.Collections.Generic;
using CaltaFen.ROL.Definitions;
using CaltaFen.Nep;

namespace CaltaFen.ROL.CWExtractionInterface.Extraction
{
    /// <summary>
    /// An instance carries per-run state (context, task, period, area, entity), so it should not be
    /// shared across concurrent extraction runs; the factory returns a fresh one per call.
    /// </summary>
    public interface IExtraction
    {
        /// <summary>
        /// 获取或设置上下文环境
        /// </summary>
        IContext ExtractionContext { get; set; }
        /// <summary>
        /// 获取或设置任务ID
        /// </summary>
        int TaskId { get; set; }

        /// <summary>
        /// 获取或设置期间
        /// </summary>
        string Period { get; set; }

        /// <summary>
        /// 获取或设置操作区域编码
        /// </summary>
        string DataAreaCode { get; set; }

        /// <summary>
        /// 获取或设置报表单位代码,用“|”分隔
        /// </summary>
        string Entity { get; set; }

        /// <summary>
        /// 获取或设置报表单位简称
        /// </summary>
        string EntityTitle { get; set; }

        /// <summary>
        /// 获取或设置用户PC主机名
        /// </summary>
        string ComputerName { get; set; }

        /// <summary>
        /// 获取或设置用户IP地址
        /// </summary>
        string IpAddress { get; set; }

        /// <summary>
        /// 按表抽取
        /// </summary>
        bool ExtractFormbyForm { get; set; }

        /// <summary>
        /// 抽取多报表
        /// </summary>
        /// <param name="forms">抽取的报表名定义集合</param>
        /// <param name="formulaSchemeDefine">取数公式方案</param>
        /// <param name="isIncludeUncharged">是否包括该方案锁定的非主体数据链接内容为空（未上报）的位置数据</param>
        /// <param name="logLit">记录日志信息</param>
        /// <param name="startAccount">开始科目</param>
        /// <param name="endAccount">结束科目</param>
        /// <param name="startDateTime">如果存在则切换为多期抽取，材料起始时间</param>
        /// <param name="endDateTime">如果存在则切换为多期抽取，材料终止时间</param>
        /// <returns>转换是否成功</returns>
        bool Extraction(string[] forms, FormulaSchemeDefine formulaSchemeDefine, bool isIncludeUncharged, ref List<string> logLit, string startAccount, string endAccount, string startDateTime, string endDateTime);
       
        /// <summary>
        /// 保存抽取的报表数据
        /// </summary>
        /// <returns>保存是否成功</returns>
        bool SaveReportData(ref List<string> logLit, bool isBestrowData);

        /// <summary>
        /// 获取当前任务下数据区域下的取数公式方案
        /// </summary>
        /// <param name="taskid">任务ID,可以小于0以申明不进行此约束</param>
        /// <param name="dataAreaCode">数据区域编码,可以是null以申明不进行此约束</param>
        /// <param name="entity">单位编码,可以是null以申明不进行此约束</param>
        /// <param name="userid">用户ID,可以小于0以申明不进行此约束</param>
        /// <param name="username">用户名,可以是null以申明不进行此约束</param>
        FormulaSchemeDefine GetFormulaScheme(int taskid, string period, string dataAreaCode, string entity, int userid, string username, FormDefine formDefine);

        /// <summary>
        /// 获取报表中含公式的数据链接列表
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="formId">报表ID</param>
        /// <returns>数据链接列表</returns>
        List<int> GetCwDataLinks(int taskId, string period, string dataAreaCode, string entity, int formId);

        /// <summary>
        /// 获取指定报表中指定数据链接的取数公式定义
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="formId">报表ID</param>
        /// <param name="dataLinkId">数据链接ID</param>
        /// <returns>取数公式定义</returns>
        FormulaDefine GetRelatedFormulas(int taskId, string period, string dataAreaCode, string entity, int formId, int dataLinkId);

        /// <summary>
        /// 获取指定报表中指定数据链接的取数公式定义字典
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="formId">报表ID</param>
        /// <param name="dataLinkId">数据链接ID</param>
        /// <returns>取数公式定义字典</returns>
        Dictionary<string, FormulaDefine> GetRelatedFormulasDictry(int taskId, string period, string dataAreaCode, string entity, int formId, int dataLinkId);


        /// <summary>
        /// 获取指定报表中指定数据链接的取数公式列表
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="formId">报表ID</param>
        /// <param name="dataLinkIds">数据链接ID列表</param>
        /// <returns>取数公式定义列表</returns>
        ICollection<FormulaDefine> GetRelatedFormulas(int taskId, string period, string dataAreaCode, string entity, int formId, List<int> dataLinkIds);

        /// <summary>
        /// 获取指定报表中的取数公式列表
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="formId">报表ID</param>
        /// <returns>取数公式定义列表</returns>
        ICollection<FormulaDefine> GetAllRelatedFormulas(int taskId, string period, string dataAreaCode, string entity, int formId);

        /// <summary>
        /// 将OpenExpression转换为系统认可的扫描公式
        /// </summary>
        /// <param name="taskId">任务ID</param>
        /// <param name="defaultFormName">公式默认报表名</param>
        /// <param name="expression">公式表达式</param>
        /// <returns>返回公式转换的结果</returns>
        string TransformFormula(int taskId, string defaultFormName, string expression);

        /// <summary>
        /// 验证公式值
        /// </summary>
        /// <param name="expression">公式表达式</param>
        /// <param name="defaultTaskId">公式默认任务ID</param>
        /// <param name="defaultFormName">公式默认报表名</param>
        /// <param name="formulaFlag">公式选项</param>
        /// <returns>公式说明</returns>
        string ValidateFormula(string expression, int defaultTaskId, string defaultFormName, string formulaFlag);

        /// <summary>
        /// 多表抽取前或抽取后执行的计算公式
        /// </summary>
        /// <param name="formIDs">表格集合</param>
        /// <param name="logList">记录日志信息</param>
        /// <param name="beforeOrAfter">表示抽取前还是抽取后</param>
        void CalcBeforeOrAfterExtract(List<int> formIDs, ref List<string> logList, ExtractCalcType beforeOrAfter);
    }
}
