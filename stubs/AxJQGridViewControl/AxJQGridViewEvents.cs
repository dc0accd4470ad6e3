// Stand-in for the event argument classes and handler delegates of the aximp wrapper
// AxJQGridViewControl (JQGridView ActiveX grid, not available here). One class per event the callers
// hook; fields are the event's parameters, and the grid reads ref parameters back after the call.
namespace AxJQGridViewControl
{
    using JQGridViewControl;

    /// <summary>
    /// Pairs each of the fourteen handler delegates with an argument class of the same event name;
    /// argument classes with fields copy every constructor argument into public fields of the same
    /// name, and the rest are empty. All handlers return nothing except the cell-data getter, which
    /// returns a string.
    /// </summary>
    public delegate void IJQGridViewEvents_AfterColScrollEventHandler(object sender, IJQGridViewEvents_AfterColScrollEvent e);
    public delegate void IJQGridViewEvents_AfterCopyEventHandler(object sender, IJQGridViewEvents_AfterCopyEvent e);
    public delegate void IJQGridViewEvents_AfterPasteEventHandler(object sender, IJQGridViewEvents_AfterPasteEvent e);
    public delegate void IJQGridViewEvents_AfterRowScrollEventHandler(object sender, IJQGridViewEvents_AfterRowScrollEvent e);
    public delegate void IJQGridViewEvents_AfterSelectCellEventHandler(object sender, IJQGridViewEvents_AfterSelectCellEvent e);
    public delegate void IJQGridViewEvents_BeforeCopyEventHandler(object sender, IJQGridViewEvents_BeforeCopyEvent e);
    public delegate void IJQGridViewEvents_BeforeDrawCellEventHandler(object sender, IJQGridViewEvents_BeforeDrawCellEvent e);
    public delegate void IJQGridViewEvents_BeforePasteEventHandler(object sender, IJQGridViewEvents_BeforePasteEvent e);
    public delegate void IJQGridViewEvents_BeforeSelectCellEventHandler(object sender, IJQGridViewEvents_BeforeSelectCellEvent e);
    public delegate void IJQGridViewEvents_OnConvertShowTextEventHandler(object sender, IJQGridViewEvents_OnConvertShowTextEvent e);
    public delegate string IJQGridViewEvents_OnGetCellDataEventHandler(object sender, IJQGridViewEvents_OnGetCellDataEvent e);
    public delegate void IJQGridViewEvents_OnGetEditDataEventHandler(object sender, IJQGridViewEvents_OnGetEditDataEvent e);
    public delegate void IJQGridViewEvents_OnKeyDownEventHandler(object sender, IJQGridViewEvents_OnKeyDownEvent e);
    public delegate void IJQGridViewEvents_OnSetCellDataEventHandler(object sender, IJQGridViewEvents_OnSetCellDataEvent e);

    public class IJQGridViewEvents_AfterColScrollEvent
    {
    }

    public class IJQGridViewEvents_AfterCopyEvent
    {
    }

    public class IJQGridViewEvents_AfterPasteEvent
    {
    }

    public class IJQGridViewEvents_AfterRowScrollEvent
    {
    }

    public class IJQGridViewEvents_AfterSelectCellEvent
    {
        public int colNum;
        public int rowNum;

        public IJQGridViewEvents_AfterSelectCellEvent(int colNum, int rowNum)
        {
            this.colNum = colNum;
            this.rowNum = rowNum;
        }
    }

    public class IJQGridViewEvents_BeforeCopyEvent
    {
    }

    public class IJQGridViewEvents_BeforeDrawCellEvent
    {
        public IJQGridCell cell;

        public IJQGridViewEvents_BeforeDrawCellEvent(IJQGridCell cell)
        {
            this.cell = cell;
        }
    }

    public class IJQGridViewEvents_BeforePasteEvent
    {
    }

    public class IJQGridViewEvents_BeforeSelectCellEvent
    {
        public int colNum;
        public int rowNum;
        public bool canSelect;

        public IJQGridViewEvents_BeforeSelectCellEvent(int colNum, int rowNum, bool canSelect)
        {
            this.colNum = colNum;
            this.rowNum = rowNum;
            this.canSelect = canSelect;
        }
    }

    public class IJQGridViewEvents_OnConvertShowTextEvent
    {
        public int col;
        public int row;
        public string data;
        public string show;

        public IJQGridViewEvents_OnConvertShowTextEvent(int col, int row, string data, string show)
        {
            this.col = col;
            this.row = row;
            this.data = data;
            this.show = show;
        }
    }

    public class IJQGridViewEvents_OnGetCellDataEvent
    {
        public int colNum;
        public int rowNum;
        public bool handled;

        public IJQGridViewEvents_OnGetCellDataEvent(int colNum, int rowNum, bool handled)
        {
            this.colNum = colNum;
            this.rowNum = rowNum;
            this.handled = handled;
        }
    }

    public class IJQGridViewEvents_OnGetEditDataEvent
    {
        public int colNum;
        public int rowNum;
        public string data;

        public IJQGridViewEvents_OnGetEditDataEvent(int colNum, int rowNum, string data)
        {
            this.colNum = colNum;
            this.rowNum = rowNum;
            this.data = data;
        }
    }

    public class IJQGridViewEvents_OnKeyDownEvent
    {
        public short key;

        public IJQGridViewEvents_OnKeyDownEvent(short key)
        {
            this.key = key;
        }
    }

    public class IJQGridViewEvents_OnSetCellDataEvent
    {
        public int colNum;
        public int rowNum;
        public string data;
        public bool handled;

        public IJQGridViewEvents_OnSetCellDataEvent(int colNum, int rowNum, string data, bool handled)
        {
            this.colNum = colNum;
            this.rowNum = rowNum;
            this.data = data;
            this.handled = handled;
        }
    }

}
