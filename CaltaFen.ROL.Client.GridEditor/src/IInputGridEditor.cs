/*
 * Declares the contract for an editor that loads a FormData into an AxJQGridView grid, reports its
 * load status and writable or modified flags, and inserts or deletes records by grid position.
 */
using AxJQGridViewControl;
using CaltaFen.ROL.UI.Controls.Grid;

namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// 录入控件的编辑器：在表格上加载格式与数据，增删记录
    /// </summary>
    public interface IInputGridEditor
    {
        AxJQGridView GridView { get; }

        FormData FormData { get; }

        LoadStatus LoadStatus { get; }

        bool DataWritable { get; set; }

        bool DataModified { get; set; }

        void Load(FormData formData, string formGridData);

        /// <summary>
        /// Maps a grid row and column to the IRecInfo for that cell, which carries the record key,
        /// region id and region data.
        /// </summary>
        IRecInfo GetRecInfo(int row, int col);

        int InsertRec(int recCount, bool before);

        int DelSelectRec();

        int DelRec(int row, int col);
    }
}
