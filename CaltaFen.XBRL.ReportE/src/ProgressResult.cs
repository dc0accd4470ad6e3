/*
 * Defines the progress record that ReportEServ.GetProgress returns to COM callers. It has three
 * settable properties: Success, Step and Msg. GetProgress sets Success to false whenever Step is
 * -1. When that happens, Msg holds the error text.
 */
using System;

namespace CaltaFen.XBRL.ReportE
{
	[System.Runtime.InteropServices.Guid("B86C9221-D4CB-4210-A641-419E2D26DD05")]
    public interface IProgressResult
	{
        /// <summary>
        /// true：成功，否则失败
        /// </summary>
        bool Success { get; set; }
        /// <summary>
        /// 当前进度
        /// </summary>
        int Step { get; set; }
        /// <summary>
        /// 当前信息（失败时为错误信息）
        /// </summary>
        string Msg { get; set; }
	}
    [System.Runtime.InteropServices.Guid("72D521EC-86DE-4B1B-A98A-4D9E6782DF81")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ProgressResult : IProgressResult
    {
        public bool Success { get; set; }

        public int Step { get; set; }

        public string Msg { get; set; }
    }
}
