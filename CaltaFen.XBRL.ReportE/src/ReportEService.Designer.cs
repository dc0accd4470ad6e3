using CaltaFen.XBRL.MappingOcx;
using System;
using System.Runtime.InteropServices;
namespace CaltaFen.XBRL.ReportE
{
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DF643FC3-CF67-42CF-9806-508478FCA340")]
    public interface IMappingIntf
    {
        [DispId(1)]
        string[] DelGetFormList();

        [DispId(2)]
        string DelGetFormData(string formCode);

        [DispId(3)]
        string DelGetZBText(string formCode, int col, int row);
    }
    
    [Guid("D1099C87-204A-4C44-8BBA-F3DFD56703F0")]
    public interface IReportEServ
    {

        /// <summary>
        /// 设置映射表接口
        /// </summary>
        IMappingIntf MapIntf { get; set; }

        /// <summary>
        /// 初始化映射关系
        /// </summary>
        /// <param name="iniFileName"></param>
        void InitMapping(string iniFileName);

        /// <summary>
        /// 导出指标数据
        /// </summary>
        /// <param name="zipFileName"></param>
        /// <param name="iniFileName"></param>
        /// <param name="outFolder"></param>
        /// <param name="period"></param>
        string Export(string zipFileName, string iniFileName, string outFolder, string period);

        /// <summary>
        /// 导入指标数据
        /// </summary>
        /// <param name="iniFileName"></param>
        /// <param name="xmlFileName"></param>
        /// <param name="inFolder"></param>
        /// <param name="zipFileName"></param>
        /// <param name="period"></param>
        string Import(string iniFileName, string xmlFileName, string inFolder, string zipFileName, string period);

        void FreeObj();

        void Validate(string iniFileName, string xmlFileName);

        ProgressResult GetProgress(string taskId);
    }
}
