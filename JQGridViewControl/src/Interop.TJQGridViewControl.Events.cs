// Rest of the tlbimp interop of the JQGridView ActiveX grid (TJQGridViewControl). The OCX and its
// type library are not here, so these declarations are written from what Interop.TJQGridViewControl.cs
// and the callers (004 TipHelper, 010 StaticTree*, 011/028 InputGridEditor, 032 MapSetCtrl,
// 036 ValidateManager) use. Parameters are the ones the callers read; events that no caller hooks
// carry none. A working grid behind these interfaces is in stubs/AxJQGridViewControl.
namespace JQGridViewControl
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Releases the sinks still advised when the provider is disposed or collected.
	/// </summary>
	internal sealed partial class IJQGridViewEvents_EventProvider
	{
		~IJQGridViewEvents_EventProvider() {
			// A finalizer must not throw; the connection point may already be gone with its OCX.
			try {
				this.ReleaseSinks();
			}
			catch (System.Exception) {
			}
		}

		private void ReleaseSinks() {
			lock (this) {
				if ((this.m_ConnectionPoint != null)) {
					foreach (IJQGridViewEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
		}
	}

	/// <summary>
	/// The grid's events as .NET events, implemented by IJQGridViewEvents_EventProvider.
	/// </summary>
	[ComVisible(false)]
	public interface IJQGridViewEvents_Event
	{
		event IJQGridViewEvents_OnDblClickEventHandler OnDblClick;
		event IJQGridViewEvents_OnKeyPressEventHandler OnKeyPress;
		event IJQGridViewEvents_OnResizeEventHandler OnResize;
		event IJQGridViewEvents_OnColHeadChangeEventHandler OnColHeadChange;
		event IJQGridViewEvents_OnColTailChangeEventHandler OnColTailChange;
		event IJQGridViewEvents_OnRowHeadChangeEventHandler OnRowHeadChange;
		event IJQGridViewEvents_OnRowTailChangeEventHandler OnRowTailChange;
		event IJQGridViewEvents_OnEditorButtonClickEventHandler OnEditorButtonClick;
		event IJQGridViewEvents_OnGetEditDataEventHandler OnGetEditData;
		event IJQGridViewEvents_OnSetEditDataEventHandler OnSetEditData;
		event IJQGridViewEvents_AfterColScrollEventHandler AfterColScroll;
		event IJQGridViewEvents_BeforeColScrollEventHandler BeforeColScroll;
		event IJQGridViewEvents_AfterRowScrollEventHandler AfterRowScroll;
		event IJQGridViewEvents_BeforeRowScrollEventHandler BeforeRowScroll;
		event IJQGridViewEvents_AfterSelectCellEventHandler AfterSelectCell;
		event IJQGridViewEvents_BeforeSelectCellEventHandler BeforeSelectCell;
		event IJQGridViewEvents_AfterSelectFieldEventHandler AfterSelectField;
		event IJQGridViewEvents_BeforeSelectFieldEventHandler BeforeSelectField;
		event IJQGridViewEvents_OnMouseUpEventHandler OnMouseUp;
		event IJQGridViewEvents_OnMouseDownEventHandler OnMouseDown;
		event IJQGridViewEvents_OnMouseMoveEventHandler OnMouseMove;
		event IJQGridViewEvents_OnKeyUpEventHandler OnKeyUp;
		event IJQGridViewEvents_OnKeyDownEventHandler OnKeyDown;
		event IJQGridViewEvents_OnCellClickEventHandler OnCellClick;
		event IJQGridViewEvents_BeforeDataChangeEventHandler BeforeDataChange;
		event IJQGridViewEvents_AfterDataChangeEventHandler AfterDataChange;
		event IJQGridViewEvents_AfterColDeleteEventHandler AfterColDelete;
		event IJQGridViewEvents_AfterRowDeleteEventHandler AfterRowDelete;
		event IJQGridViewEvents_AfterColInsertEventHandler AfterColInsert;
		event IJQGridViewEvents_AfterRowInsertEventHandler AfterRowInsert;
		event IJQGridViewEvents_OnGetCellEditorEventHandler OnGetCellEditor;
		event IJQGridViewEvents_OnConvertShowTextEventHandler OnConvertShowText;
		event IJQGridViewEvents_OnConvertShowText4jsEventHandler OnConvertShowText4js;
		event IJQGridViewEvents_OnGetCellEditor4jsEventHandler OnGetCellEditor4js;
		event IJQGridViewEvents_OnExpandingNode4jsEventHandler OnExpandingNode4js;
		event IJQGridViewEvents_BeforeDrawCellEventHandler BeforeDrawCell;
		event IJQGridViewEvents_BeforeDataChange4jsEventHandler BeforeDataChange4js;
		event IJQGridViewEvents_OnGetCellDataEventHandler OnGetCellData;
		event IJQGridViewEvents_OnSetCellDataEventHandler OnSetCellData;
		event IJQGridViewEvents_BeforeCopyEventHandler BeforeCopy;
		event IJQGridViewEvents_AfterCopyEventHandler AfterCopy;
		event IJQGridViewEvents_BeforePasteEventHandler BeforePaste;
		event IJQGridViewEvents_AfterPasteEventHandler AfterPaste;
		event IJQGridViewEvents_BeforeClearEventHandler BeforeClear;
		event IJQGridViewEvents_AfterClearEventHandler AfterClear;
	}

	public delegate void IJQGridViewEvents_OnDblClickEventHandler();
	public delegate void IJQGridViewEvents_OnKeyPressEventHandler();
	public delegate void IJQGridViewEvents_OnResizeEventHandler();
	public delegate void IJQGridViewEvents_OnColHeadChangeEventHandler();
	public delegate void IJQGridViewEvents_OnColTailChangeEventHandler();
	public delegate void IJQGridViewEvents_OnRowHeadChangeEventHandler();
	public delegate void IJQGridViewEvents_OnRowTailChangeEventHandler();
	public delegate void IJQGridViewEvents_OnEditorButtonClickEventHandler();
	public delegate void IJQGridViewEvents_OnGetEditDataEventHandler(int colNum, int rowNum, ref string data);
	public delegate void IJQGridViewEvents_OnSetEditDataEventHandler();
	public delegate void IJQGridViewEvents_AfterColScrollEventHandler();
	public delegate void IJQGridViewEvents_BeforeColScrollEventHandler();
	public delegate void IJQGridViewEvents_AfterRowScrollEventHandler();
	public delegate void IJQGridViewEvents_BeforeRowScrollEventHandler();
	public delegate void IJQGridViewEvents_AfterSelectCellEventHandler(int colNum, int rowNum);
	public delegate void IJQGridViewEvents_BeforeSelectCellEventHandler(int colNum, int rowNum, ref bool canSelect);
	public delegate void IJQGridViewEvents_AfterSelectFieldEventHandler();
	public delegate void IJQGridViewEvents_BeforeSelectFieldEventHandler();
	public delegate void IJQGridViewEvents_OnMouseUpEventHandler();
	public delegate void IJQGridViewEvents_OnMouseDownEventHandler();
	public delegate void IJQGridViewEvents_OnMouseMoveEventHandler();
	public delegate void IJQGridViewEvents_OnKeyUpEventHandler();
	public delegate void IJQGridViewEvents_OnKeyDownEventHandler(ref short key);
	public delegate void IJQGridViewEvents_OnCellClickEventHandler();
	public delegate void IJQGridViewEvents_BeforeDataChangeEventHandler();
	public delegate void IJQGridViewEvents_AfterDataChangeEventHandler();
	public delegate void IJQGridViewEvents_AfterColDeleteEventHandler();
	public delegate void IJQGridViewEvents_AfterRowDeleteEventHandler();
	public delegate void IJQGridViewEvents_AfterColInsertEventHandler();
	public delegate void IJQGridViewEvents_AfterRowInsertEventHandler();
	public delegate void IJQGridViewEvents_OnGetCellEditorEventHandler();
	public delegate void IJQGridViewEvents_OnConvertShowTextEventHandler(int col, int row, string data, ref string show);
	public delegate void IJQGridViewEvents_OnConvertShowText4jsEventHandler();
	public delegate void IJQGridViewEvents_OnGetCellEditor4jsEventHandler();
	public delegate void IJQGridViewEvents_OnExpandingNode4jsEventHandler();
	public delegate void IJQGridViewEvents_BeforeDrawCellEventHandler(IJQGridCell cell);
	public delegate void IJQGridViewEvents_BeforeDataChange4jsEventHandler();
	public delegate string IJQGridViewEvents_OnGetCellDataEventHandler(int colNum, int rowNum, ref bool handled);
	public delegate void IJQGridViewEvents_OnSetCellDataEventHandler(int colNum, int rowNum, ref string data, ref bool handled);
	public delegate void IJQGridViewEvents_BeforeCopyEventHandler();
	public delegate void IJQGridViewEvents_AfterCopyEventHandler();
	public delegate void IJQGridViewEvents_BeforePasteEventHandler();
	public delegate void IJQGridViewEvents_AfterPasteEventHandler();
	public delegate void IJQGridViewEvents_BeforeClearEventHandler();
	public delegate void IJQGridViewEvents_AfterClearEventHandler();

	/// <summary>
	/// One advised sink: the cookie Advise returned and the one handler it carries.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IJQGridViewEvents_SinkHelper
	{
		public int m_dwCookie;
		public IJQGridViewEvents_OnDblClickEventHandler m_OnDblClickDelegate;
		public IJQGridViewEvents_OnKeyPressEventHandler m_OnKeyPressDelegate;
		public IJQGridViewEvents_OnResizeEventHandler m_OnResizeDelegate;
		public IJQGridViewEvents_OnColHeadChangeEventHandler m_OnColHeadChangeDelegate;
		public IJQGridViewEvents_OnColTailChangeEventHandler m_OnColTailChangeDelegate;
		public IJQGridViewEvents_OnRowHeadChangeEventHandler m_OnRowHeadChangeDelegate;
		public IJQGridViewEvents_OnRowTailChangeEventHandler m_OnRowTailChangeDelegate;
		public IJQGridViewEvents_OnEditorButtonClickEventHandler m_OnEditorButtonClickDelegate;
		public IJQGridViewEvents_OnGetEditDataEventHandler m_OnGetEditDataDelegate;
		public IJQGridViewEvents_OnSetEditDataEventHandler m_OnSetEditDataDelegate;
		public IJQGridViewEvents_AfterColScrollEventHandler m_AfterColScrollDelegate;
		public IJQGridViewEvents_BeforeColScrollEventHandler m_BeforeColScrollDelegate;
		public IJQGridViewEvents_AfterRowScrollEventHandler m_AfterRowScrollDelegate;
		public IJQGridViewEvents_BeforeRowScrollEventHandler m_BeforeRowScrollDelegate;
		public IJQGridViewEvents_AfterSelectCellEventHandler m_AfterSelectCellDelegate;
		public IJQGridViewEvents_BeforeSelectCellEventHandler m_BeforeSelectCellDelegate;
		public IJQGridViewEvents_AfterSelectFieldEventHandler m_AfterSelectFieldDelegate;
		public IJQGridViewEvents_BeforeSelectFieldEventHandler m_BeforeSelectFieldDelegate;
		public IJQGridViewEvents_OnMouseUpEventHandler m_OnMouseUpDelegate;
		public IJQGridViewEvents_OnMouseDownEventHandler m_OnMouseDownDelegate;
		public IJQGridViewEvents_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
		public IJQGridViewEvents_OnKeyUpEventHandler m_OnKeyUpDelegate;
		public IJQGridViewEvents_OnKeyDownEventHandler m_OnKeyDownDelegate;
		public IJQGridViewEvents_OnCellClickEventHandler m_OnCellClickDelegate;
		public IJQGridViewEvents_BeforeDataChangeEventHandler m_BeforeDataChangeDelegate;
		public IJQGridViewEvents_AfterDataChangeEventHandler m_AfterDataChangeDelegate;
		public IJQGridViewEvents_AfterColDeleteEventHandler m_AfterColDeleteDelegate;
		public IJQGridViewEvents_AfterRowDeleteEventHandler m_AfterRowDeleteDelegate;
		public IJQGridViewEvents_AfterColInsertEventHandler m_AfterColInsertDelegate;
		public IJQGridViewEvents_AfterRowInsertEventHandler m_AfterRowInsertDelegate;
		public IJQGridViewEvents_OnGetCellEditorEventHandler m_OnGetCellEditorDelegate;
		public IJQGridViewEvents_OnConvertShowTextEventHandler m_OnConvertShowTextDelegate;
		public IJQGridViewEvents_OnConvertShowText4jsEventHandler m_OnConvertShowText4jsDelegate;
		public IJQGridViewEvents_OnGetCellEditor4jsEventHandler m_OnGetCellEditor4jsDelegate;
		public IJQGridViewEvents_OnExpandingNode4jsEventHandler m_OnExpandingNode4jsDelegate;
		public IJQGridViewEvents_BeforeDrawCellEventHandler m_BeforeDrawCellDelegate;
		public IJQGridViewEvents_BeforeDataChange4jsEventHandler m_BeforeDataChange4jsDelegate;
		public IJQGridViewEvents_OnGetCellDataEventHandler m_OnGetCellDataDelegate;
		public IJQGridViewEvents_OnSetCellDataEventHandler m_OnSetCellDataDelegate;
		public IJQGridViewEvents_BeforeCopyEventHandler m_BeforeCopyDelegate;
		public IJQGridViewEvents_AfterCopyEventHandler m_AfterCopyDelegate;
		public IJQGridViewEvents_BeforePasteEventHandler m_BeforePasteDelegate;
		public IJQGridViewEvents_AfterPasteEventHandler m_AfterPasteDelegate;
		public IJQGridViewEvents_BeforeClearEventHandler m_BeforeClearDelegate;
		public IJQGridViewEvents_AfterClearEventHandler m_AfterClearDelegate;
	}
}
