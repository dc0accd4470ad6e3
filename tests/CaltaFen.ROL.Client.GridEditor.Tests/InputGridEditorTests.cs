/*
 * Tests InputGridEditor through FormEditor, a subclass hosted on a shown WinForms form around a
 * real AxJQGridView. FormEditor supplies three regions and a link table that maps link IDs to
 * template cells both ways. It also builds a base64 layout and a FormData with two floating
 * records. The tests Load that data, type through the grid's text box editor, insert and delete
 * records, and check grid rows, cell values and the record states the editor keeps in FormData.
 * RegionTests checks RegionComparer and RegionExtInfo.FixDelRows on their own. The assembly
 * attribute makes xUnit run all test collections one after another.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AxJQGridViewControl;
using CaltaFen.ROL.UI.Controls.Grid;
using com.miletra.grid;
using JQGridViewControl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CaltaFen.ROL.Client.GridEditor.Tests
{
    /// <summary>
    /// A small data-entry form, as a host subclasses InputGridEditor for it: a fixed region "1"
    /// (company name at B1), a floating region "2" of items (template row 3: ITEM at A3, AMT at B3,
    /// a number) and a fixed region "3" below it (NOTE at B4).
    /// </summary>
    internal sealed class FormEditor : InputGridEditor
    {
        /// <summary>
        /// Keys are link IDs and values are cells of the template layout as (Col, Row); ITEM and
        /// AMT sit on template row 3 of the floating region, so their grid rows after loading
        /// depend on the record.
        /// </summary>
        private static readonly Dictionary<string, CellPos> Links = new Dictionary<string, CellPos>
        {
            { "NAME", new CellPos { Col = 2, Row = 1 } },
            { "ITEM", new CellPos { Col = 1, Row = 3 } },
            { "AMT", new CellPos { Col = 2, Row = 3 } },
            { "NOTE", new CellPos { Col = 2, Row = 4 } },
        };

        /// <summary>
        /// The grid is docked in this form, and the form is shown from the constructor; every test
        /// disposes it in a finally block.
        /// </summary>
        public readonly Form Form = new Form { Width = 400, Height = 300 };
        /// <summary>
        /// Counts AfterDataChange events: two typed values give 2, and typing into a read-only
        /// editor leaves 0.
        /// </summary>
        public int Changes;

        public FormEditor(AxJQGridView grid) : base(grid)
        {
            grid.Dock = DockStyle.Fill;
            Form.Controls.Add(grid);
            Form.Show();
            AfterDataChange += (sender, e) => Changes++;
        }

        public static FormEditor Create()
        {
            return new FormEditor(new AxJQGridView());
        }

        /// <summary>
        /// Every region belongs to form 1, lays records out vertically one row each and asks for at
        /// least one record; only position, ID and IsFloat vary.
        /// </summary>
        private sealed class Region : IRegionInfo
        {
            public string Id { get; set; }
            public int FormId { get { return 1; } }
            public string Title { get { return Id; } }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Right { get; set; }
            public int Bottom { get; set; }
            public int CardInputFormID { get { return 0; } }
            public bool IsFloat { get; set; }
            public int RecDir { get { return (int)RecDirection.VERTICAL_REC_TABLE; } }
            public int RecSpan { get { return 1; } }
            public int RecLeastCount { get { return 1; } }
        }

        /// <summary>
        /// Row 2 belongs to no region and holds only labels; region "2" is the one-row template
        /// that grows with the records.
        /// </summary>
        protected override IRegionInfo[] GetRegionInfos()
        {
            return new IRegionInfo[]
            {
                new Region { Id = "1", Left = 1, Top = 1, Right = 2, Bottom = 1 },
                new Region { Id = "2", Left = 1, Top = 3, Right = 2, Bottom = 3, IsFloat = true },
                new Region { Id = "3", Left = 1, Top = 4, Right = 2, Bottom = 4 },
            };
        }

        protected override CellPos GetLinkPos(string linkId)
        {
            CellPos pos;
            // Unknown link IDs give null rather than throwing.
            return Links.TryGetValue(linkId, out pos) ? pos : null;
        }

        protected override CellPos GetLinkPos(string regionId, string linkId)
        {
            // The region ID is ignored because each link ID appears once in this form.
            return GetLinkPos(linkId);
        }

        public override string GetLinkId(LinkPos linkPos)
        {
            // Reverse lookup by a linear scan of Links; a cell without a link gives null.
            return Links.Where(l => l.Value.Col == linkPos.Col && l.Value.Row == linkPos.Row).Select(l => l.Key).FirstOrDefault();
        }

        protected override object GetCellEditor(string regionId, string linkId, FormDataCell formDataCell, CellPos cellPos)
        {
            // Supplies no editor object for any cell.
            return null;
        }

        protected override bool SetCellData(string regionId, string linkId, FormDataCell formDataCell, string cellData)
        {
            // Stores the text unchanged and always reports success; this override does no checking
            // of its own.
            formDataCell.Value = cellData;
            return true;
        }

        /// <summary>
        /// The layout: labels in A1, A2, B2 and A4, inputs in B1, A3, B3 (a number) and B4.
        /// </summary>
        public static string Layout()
        {
            // Sized 3 columns by 5 rows; the cells set below use columns 1–2 and rows 1–4.
            GridData layout = new GridData(3, 5);
            layout.setCellData(1, 1, "Company");
            layout.setCellData(1, 2, "Item");
            layout.setCellData(2, 2, "Amount");
            layout.setCellData(1, 4, "Note");
            // Each cell of A1:B4 is made inputable and modifiable exactly when a link sits on it,
            // and all stay selectable; for example, B1 (NAME) takes input while A1 (the label)
            // does not.
            for (int row = 1; row < 5; row++)
            {
                for (int col = 1; col < 3; col++)
                {
                    bool input = GetLinkPosOf(col, row);
                    layout.getCellForChange(col, row).CanInput = input;
                    layout.getCellForChange(col, row).CanModify = input;
                    layout.getCellForChange(col, row).CanSelect = true;
                }
            }
            // B3 (AMT) is a number cell, the one where typed "abc" ends up empty in the read-only
            // test.
            layout.getCellForChange(2, 3).DataType = CellDataTypes.Number;
            return GridData.gridToBase64(layout);
        }

        private static bool GetLinkPosOf(int col, int row)
        {
            return Links.Values.Any(p => p.Col == col && p.Row == row);
        }

        /// <summary>
        /// Company ACME, two items (K1 Pens 10, K2 Ink 5) of two on the server, note "n".
        /// </summary>
        public static FormData Data()
        {
            FormData data = new FormData();
            // The string goes through the FormDataCell conversions into the dictionary shape that
            // Fixed stores.
            data.Fixed["1"] = new Dictionary<string, object> { { "NAME", (Dictionary<string, object>)(FormDataCell)"ACME" } };
            data.Fixed["3"] = new Dictionary<string, object> { { "NOTE", (Dictionary<string, object>)(FormDataCell)"n" } };
            // Records are listed in display order, so K1 lands on the template row 3 and K2 on row
            // 4.
            ArrayList items = new ArrayList { Item("K1", "Pens", "10"), Item("K2", "Ink", "5") };
            data.Fload["2"] = items;
            // One page of size 2 holding both of the 2 records.
            data.Tags["2"] = new Dictionary<string, object> { { "PageCount", "1" }, { "PageSize", "2" }, { "RecCount", "2" } };
            return data;
        }

        private static Dictionary<string, object> Item(string key, string item, string amount)
        {
            FormDataFloadRegionData rec = new FormDataFloadRegionData { Key = key };
            rec["ITEM"].Value = item;
            rec["AMT"].Value = amount;
            return rec;
        }

        /// <summary>
        /// Types text into the cell through the grid's cell editor, as a user would.
        /// </summary>
        public void Type(int col, int row, string text)
        {
            // Asserting the cursor after SetCurrent makes a refused move fail the test instead of
            // typing into another cell.
            GridView.SetCurrent(col, row);
            Assert.Equal(col, GridView.CurCol);
            Assert.Equal(row, GridView.CurRow);
            // Opening the editor exposes its TextBox; Single fails if there is none or more than
            // one, and turning Editing off ends the edit.
            GridView.Editing = true;
            TextBox box = GridView.Controls.OfType<TextBox>().Single();
            box.Text = text;
            GridView.Editing = false;
        }

        /// <summary>
        /// Takes row before column, unlike Type; an empty cell gives null, as the blank-record test
        /// shows.
        /// </summary>
        public string Value(int row, int col, string linkId)
        {
            return InternalGetFormDataCell(GetRecInfo(row, col), linkId).Value;
        }

        /// <summary>
        /// The records the editor will send: changed, added and deleted ones.
        /// </summary>
        public List<FormDataFloadRegionData> Changed()
        {
            // Copies every entry of region "2" in order; right after Load the list is empty, so it
            // holds only records the editor has marked.
            FormDataFloadRegion region = ((FormDataFload)FormData.Fload)["2"];
            List<FormDataFloadRegionData> ret = new List<FormDataFloadRegionData>();
            for (int i = 0; i < region.Count; i++)
            {
                ret.Add(region[i]);
            }
            return ret;
        }
    }

    public class InputGridEditorTests
    {
        [Fact]
        public void LoadsFormTakesTypedValuesAndAddsAndDeletesRecords()
        {
            FormEditor editor = FormEditor.Create();
            try
            {
                editor.DataWritable = true;
                // Without DataWritable the editor refuses typed values, as the read-only test
                // shows.
                editor.Load(FormEditor.Data(), FormEditor.Layout());

                // Two records laid out from the template row; the note region moved below them.
                Assert.Equal(LoadStatus.ls_LoadFinished, editor.LoadStatus);
                // The layout's 5 rows (0–4) gain one when the template row becomes two records, so
                // the note moves from row 4 to row 5.
                Assert.Equal(6, editor.GridView.RowCount);
                Assert.Equal("ACME", editor.Value(1, 2, "NAME"));
                Assert.Equal("Pens", editor.Value(3, 1, "ITEM"));
                Assert.Equal("5", editor.Value(4, 2, "AMT"));
                Assert.Equal("n", editor.Value(5, 2, "NOTE"));
                int col, row;
                // K2 is the second record, so its AMT is one row below the template row: column 2,
                // row 4.
                Assert.True(editor.DataPos2GridPos("2", "AMT", "K2", out col, out row));
                Assert.Equal(2, col);
                Assert.Equal(4, row);
                Assert.Empty(editor.Changed());

                // One edit goes to the fixed region and one to K2's amount; both raise
                // AfterDataChange, but only K2 shows up among the floating records.
                editor.Type(2, 1, "Beta Co");
                editor.Type(2, 4, "7");
                Assert.Equal("Beta Co", ((FormDataFixedRegion)(Dictionary<string, object>)editor.FormData.Fixed["1"])["NAME"].Value);
                Assert.Equal("7", editor.Value(4, 2, "AMT"));
                Assert.True(editor.DataModified);
                Assert.Equal(2, editor.Changes);
                FormDataFloadRegionData changed = editor.Changed().Single();
                Assert.Equal("K2", changed.Key);
                Assert.Equal((int)FormDataFloadRegionData.StateCode.Update, changed.State);

                // A new record after Ink, typed into: it goes out as an added record.
                editor.GridView.SetCurrent(1, 4);
                // With the cursor on K2's row, one record is inserted after it at row 5, pushing
                // the note to row 6.
                Assert.Equal(1, editor.InsertRec(1, false));
                Assert.Equal(7, editor.GridView.RowCount);
                editor.Type(1, 5, "Glue");
                Assert.Equal("Glue", editor.Value(5, 1, "ITEM"));
                Assert.Equal("n", editor.Value(6, 2, "NOTE"));
                // Index 1 because the updated K2 is still entry 0.
                Assert.Equal((int)FormDataFloadRegionData.StateCode.Append, editor.Changed()[1].State);

                // Deleting Pens: its row goes and it is sent as deleted.
                editor.GridView.SetCurrent(1, 3);
                // Deleting row 3 shifts Ink to row 3 and Glue to row 4, and the row count returns
                // to 6.
                Assert.Equal(1, editor.DelSelectRec());
                Assert.Equal(6, editor.GridView.RowCount);
                Assert.Equal("Ink", editor.Value(3, 1, "ITEM"));
                Assert.Equal("Glue", editor.Value(4, 1, "ITEM"));
                // A new record, with no key yet, before Ink: Ink is found after it.
                Assert.Equal(1, editor.InsertRec(3, 1, 1, true));
                Assert.True(editor.DataPos2GridPos("2", "AMT", "K2", out col, out row));
                Assert.Equal(4, row);
                // The deleted K1 stays in the list, so the server can be told about it.
                FormDataFloadRegionData deleted = editor.Changed().Single(d => d.Key == "K1");
                Assert.Equal((int)FormDataFloadRegionData.StateCode.Delete, deleted.State);
            }
            finally
            {
                editor.Form.Dispose();
            }
        }
        [Fact]
        public void RefusesTypingWhenReadOnlyAndEmptiesNonNumbersInNumberCells()
        {
            FormEditor editor = FormEditor.Create();
            try
            {
                // DataWritable is left at its default here, and the typed 7 is refused with no
                // change event.
                editor.Load(FormEditor.Data(), FormEditor.Layout());
                editor.Type(2, 4, "7");
                Assert.Equal("5", editor.Value(4, 2, "AMT"));
                Assert.Equal(0, editor.Changes);

                editor.DataWritable = true;
                editor.Type(2, 4, "abc");
                // A non-number in the number cell AMT is stored as an empty string.
                Assert.Equal("", editor.Value(4, 2, "AMT"));
            }
            finally
            {
                editor.Form.Dispose();
            }
        }

        [Fact]
        public void DeletingTheLastRecordLeavesOneBlankRecord()
        {
            FormEditor editor = FormEditor.Create();
            try
            {
                editor.DataWritable = true;
                editor.Load(FormEditor.Data(), FormEditor.Layout());
                // A delete aimed at the fixed first row removes nothing and returns 0.
                Assert.Equal(0, editor.DelRec(1, 2));
                Assert.Equal(1, editor.DelRec(3, 1));
                // After K1 goes, K2 moves up into row 3, so the same call deletes it too.
                Assert.Equal(1, editor.DelRec(3, 1));

                // One blank record remains on row 3 and the note sits on row 4: five rows counting
                // row 0.
                Assert.Equal(5, editor.GridView.RowCount);
                Assert.Null(editor.Value(3, 1, "ITEM"));
                Assert.Equal("n", editor.Value(4, 2, "NOTE"));
                // Both deleted keys stay queued in load order, each with state Delete.
                Assert.Equal(new[] { "K1", "K2" }, editor.Changed().Select(d => d.Key));
                Assert.All(editor.Changed(), d => Assert.Equal((int)FormDataFloadRegionData.StateCode.Delete, d.State));
                editor.Type(1, 3, "Tape");
                Assert.Equal("Tape", editor.Value(3, 1, "ITEM"));
            }
            finally
            {
                editor.Form.Dispose();
            }
        }

        [Fact]
        public void FindsAFixedLinkBelowARowOfLabelsOnly()
        {
            FormEditor editor = FormEditor.Create();
            try
            {
                editor.Load(FormEditor.Data(), FormEditor.Layout());
                int col, row;
                // NOTE is on template row 4 and is pushed to row 5 by the second record; row 2
                // above the records holds labels only.
                Assert.True(editor.DataPos2GridPos("3", "NOTE", 0, out col, out row));
                Assert.Equal(2, col);
                Assert.Equal(5, row);
            }
            finally
            {
                editor.Form.Dispose();
            }
        }

        [Fact]
        public void DeletingWithOnlyAFixedCellSelectedDeletesNothingAndKeepsEditing()
        {
            FormEditor editor = FormEditor.Create();
            try
            {
                editor.DataWritable = true;
                editor.Load(FormEditor.Data(), FormEditor.Layout());
                // B1 is a fixed cell, so no record is selected.
                editor.GridView.SetCurrent(2, 1);
                Assert.Equal(0, editor.DelSelectRec());

                // A delete that finds nothing leaves the editor writable and the grid unchanged.
                Assert.True(editor.DataWritable);
                Assert.Equal(6, editor.GridView.RowCount);
                editor.Type(2, 1, "Beta Co");
                Assert.Equal("Beta Co", editor.Value(1, 2, "NAME"));
            }
            finally
            {
                editor.Form.Dispose();
            }
        }
    }

    public class RegionTests
    {
        /// <summary>
        /// A one-cell floating region in free-model direction; Right and Bottom follow Left and
        /// Top.
        /// </summary>
        private sealed class FreeRegion : IRegionInfo
        {
            public string Id { get; set; }
            public int FormId { get { return 1; } }
            public string Title { get { return Id; } }
            public int Left { get; set; }
            public int Top { get; set; }
            public int Right { get { return Left; } }
            public int Bottom { get { return Top; } }
            public int CardInputFormID { get { return 0; } }
            public bool IsFloat { get { return true; } }
            public int RecDir { get { return (int)RecDirection.FREEMODEL_REC_TABLE; } }
            public int RecSpan { get { return 1; } }
            public int RecLeastCount { get { return 1; } }
        }

        [Fact]
        public void FreeRegionsSortTheSameWhateverTheirOrder()
        {
            // The expected order ABC is ascending in Left and descending in Top, and all six input
            // orders must give it.
            IRegionInfo a = new FreeRegion { Id = "A", Left = 1, Top = 5 };
            IRegionInfo b = new FreeRegion { Id = "B", Left = 2, Top = 3 };
            IRegionInfo c = new FreeRegion { Id = "C", Left = 3, Top = 1 };
            foreach (IRegionInfo[] order in new[] { new[] { a, b, c }, new[] { a, c, b }, new[] { b, a, c }, new[] { b, c, a }, new[] { c, a, b }, new[] { c, b, a } })
            {
                List<IRegionInfo> list = new List<IRegionInfo>(order);
                list.Sort(new RegionComparer());
                Assert.Equal("ABC", string.Concat(list.Select(r => r.Id)));
            }
        }

        [Fact]
        public void DeletingTheRowBelowAFloatRegionKeepsItsRecords()
        {
            // Records start at row 3 and number 2, so they occupy rows 3 and 4.
            RegionExtInfo region = new RegionExtInfo(new FreeRegion { Id = "2", Left = 1, Top = 3 }) { RecStart = 3, RecCount = 2 };
            // Row 5 lies below the records, so the count stays 2; deleting row 4, the second
            // record's row, then drops it to 1.
            region.FixDelRows(new[] { 5 });
            Assert.Equal(2, region.RecCount);
            region.FixDelRows(new[] { 4 });
            Assert.Equal(1, region.RecCount);
        }
    }
}
