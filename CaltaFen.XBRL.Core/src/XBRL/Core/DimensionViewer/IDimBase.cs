using System.Collections.Generic;
using com.miletra.grid;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.DimensionViewer
{
    /// <summary>
    /// A dimension laid out on one side of a grid: a tree of items (DimImpl).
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
    /// One item of a dimension tree (DimItemImpl).
    /// </summary>
    public interface IDimItemBase
    {
        IDimBase Parent { get; set; }
        string Key { get; set; }
        List<IDimItemBase> ChildItems { get; set; }
        object Tag { get; set; }
    }

    /// <summary>
    /// The dimension of reporting items (concepts), as opposed to a domain of members (ElmDim).
    /// </summary>
    public interface IElementDim : IDimBase
    {
    }

    /// <summary>
    /// A reporting item of an element dimension (ElmDimItemImpl).
    /// </summary>
    public interface IElmDimItem : IDimItemBase
    {
        bool IsAbstract { get; set; }
        ElmDataType DataType { get; set; }
    }

    /// <summary>
    /// A domain member of a dimension (DomainDimItemImpl).
    /// </summary>
    public interface IDomainElmDimItem : IDimItemBase
    {
        bool IsDefault { get; set; }
    }

    /// <summary>
    /// A viewer that lays row and column dimensions out as grid data (DimensionGridViewer).
    /// </summary>
    public interface IDimensionGridViewer
    {
        List<IDimBase> RowDimList { get; set; }
        List<IDimBase> ColDimList { get; set; }
        GridData GridData { get; }
        void Init(string roleName);
        void Refresh(bool force, string lan);
    }
}
