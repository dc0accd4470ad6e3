// Shows the JQGridView stand-in (stubs/AxJQGridViewControl) on a small layout built here as a
// base64 GridData, the form the callers load. Selecting a cell shows its data below the grid;
// typing in a cell stores it. With --smoke the window closes itself after two seconds.
using System;
using System.Windows.Forms;
using AxJQGridViewControl;
using com.miletra.grid;
using JQGridViewControl;

namespace JQGridViewExample
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();

            // A 3 x 4 report: a merged title row, a header row and two rows of figures.
            GridData layout = new GridData(4, 5);
            layout.mergeCells(1, 1, 3, 1);
            layout.setCellData(1, 1, "Balance sheet");
            layout.setCellData(1, 2, "Item");
            layout.setCellData(2, 2, "2025");
            layout.setCellData(3, 2, "2026");
            layout.setCellData(1, 3, "Cash");
            layout.setCellData(2, 3, "120");
            layout.setCellData(1, 4, "Stock");
            layout.setCellData(2, 4, "45");
            layout.setColWidths(1, 140);

            Form form = new Form { Text = "JQGridView stand-in", Width = 520, Height = 300 };
            Label status = new Label { Dock = DockStyle.Bottom, Height = 24 };
            AxJQGridView grid = new AxJQGridView { Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Controls.Add(status);

            grid.SetWebGrid(GridData.gridToBase64(layout));
            grid.LockHead(1, 3);
            grid.AfterSelectCell += (sender, e) =>
                status.Text = string.Format("cell {0},{1}: {2}", e.colNum, e.rowNum, grid.GridData.GetCell(e.colNum, e.rowNum).CellData);
            grid.OnSetCellData += (sender, e) => status.Text = string.Format("typed into {0},{1}: {2}", e.colNum, e.rowNum, e.data);
            grid.SetCurrent(3, 3);

            if (Array.IndexOf(args, "--smoke") >= 0)
            {
                Timer timer = new Timer { Interval = 2000 };
                timer.Tick += (sender, e) =>
                {
                    JQGridCell cell = grid.GridData.GetCell(2, 3);
                    Console.WriteLine("{0} x {1} grid, current {2},{3}, cell 2,3 = {4}",
                        grid.ColCount, grid.RowCount, grid.CurCol, grid.CurRow, cell.CellData);
                    form.Close();
                };
                timer.Start();
            }
            Application.Run(form);
        }
    }
}
