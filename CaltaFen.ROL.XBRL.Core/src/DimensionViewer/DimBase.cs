using System.Collections.Generic;
using com.miletra.grid;
using CaltaFen.ROL.XBRL.Service;

namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
    /// <summary>
    /// Returns the text shown for a dimension item key in the given report role and language.
    /// </summary>
    public delegate string DelegateGetDimItemShowText(string key, string roleName, string lan);

    /// <summary>
    /// A dimension laid out on one side of a grid: a tree of items.
    /// </summary>
    public interface IDimBase
    {
        List<IDimItemBase> RootItems { get; set; }
        int LevelCount { get; set; }
        int AllDimItemCount { get; set; }
        string Key { get; set; }
        object Tag { get; set; }
    }

    /// <summary>
    /// One item of a dimension tree.
    /// </summary>
    public interface IDimItemBase
    {
        IDimBase Parent { get; set; }
        string Key { get; set; }
        List<IDimItemBase> ChildItems { get; set; }
        object Tag { get; set; }
    }

    /// <summary>
    /// A viewer that lays row and column dimensions out as grid data.
    /// </summary>
    public interface IDimensionGridViewer
    {
        List<IDimBase> RowDimList { get; set; }
        List<IDimBase> ColDimList { get; set; }
        GridData GridData { get; }
        void Init(string roleName);
        void Refresh(bool force, string lan);
    }

    /// <summary>
    /// The dimension of reporting items (concepts), as opposed to a domain of members. Its
    /// items are laid out parent first.
    /// </summary>
    public class ElmDim : DimImpl
    {
    }

    /// <summary>
    /// A reporting item of an ElmDim.
    /// </summary>
    public class ElmDimItemImpl : DimItemImpl, IElmDimItem
    {
        public bool IsAbstract { get; set; }
        public ElmDataType DataType { get; set; }
    }

    /// <summary>
    /// Cell style codes of com.miletra.grid.GridCell under their grid-control names.
    /// </summary>
    public static class RGDEnum
    {
        /// <summary>
        /// GridCell.HorzAlign.
        /// </summary>
        public enum THorzAlign
        {
            haGeneral = 0,
            haLeft = 1,
            haRight = 2,
            haCenter = 3
        }

        /// <summary>
        /// Edge styles, as com.miletra.grid.EdgeStyles.
        /// </summary>
        public enum TBorderStyle
        {
            bsAuto = 0,
            bsNone = 1,
            bsSingle = 2
        }

        /// <summary>
        /// Back styles, as com.miletra.grid.BackStyles.
        /// </summary>
        public enum TBackType
        {
            btAuto = 0,
            btPureColor = 1
        }
    }
}
