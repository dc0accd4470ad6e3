// Stand-in for the creatable class of the JQGridView ActiveX grid (coclass JQGridView of its type
// library; the OCX is not available here). Without a window it holds a grid layout, takes and gives
// it as the base64 GridData text of com.miletra.grid, and exports it to an Excel file.
// AxJQGridViewControl.AxJQGridView shows and edits the same kind of object.
using System.Runtime.InteropServices;
using com.miletra.grid;

namespace JQGridViewControl
{
    [ComImport]
    // This stand-in's own interface id: the type library with the real one is not here.
    [Guid("5C3E8E2B-6A51-4C7B-9D0C-2F0C1B7A8E41")]
    [CoClass(typeof(JQGridViewClass))]
    public interface JQGridView
    {
        /// <summary>Loads a layout given as base64 GridData text.</summary>
        void SetWebGrid(string webGrid);
        /// <summary>The layout as base64 GridData text.</summary>
        string GetWebGrid();
        JQGridData GridData { get; }
        int ColCount { get; }
        int RowCount { get; }
        /// <summary>Writes the grid as sheet sheetTitle of the Excel file, adding to it when it exists.</summary>
        void CallExportToExcelEx(string fileName, string sheetTitle);
    }

    public class JQGridViewClass : JQGridView
    {
        internal readonly AxJQGridViewControl.GridModel Model = new AxJQGridViewControl.GridModel();

        public void SetWebGrid(string webGrid)
        {
            Model.Data = com.miletra.grid.GridData.base64ToGrid(webGrid);
        }

        public string GetWebGrid()
        {
            return com.miletra.grid.GridData.gridToBase64(Model.Data);
        }

        public JQGridData GridData
        {
            get { return Model; }
        }

        public int ColCount
        {
            get { return Model.ColCount; }
        }

        public int RowCount
        {
            get { return Model.RowCount; }
        }

        public void CallExportToExcelEx(string fileName, string sheetTitle)
        {
            AxJQGridViewControl.ExcelExport.Export(Model, null, fileName, sheetTitle);
        }
    }
}
