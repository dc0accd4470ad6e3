namespace CaltaFen.ROL.Query.Common
{
    /// <summary>
    /// What a header node of a query grid stands for. The layout builder, the query and the grid
    /// name the same kinds in different words; the later names are kept as aliases.
    /// </summary>
    public enum NodeType
    {
        /// <summary>a value of a dimension (entity, period, caliber, fixed value)</summary>
        Data = 0,
        /// <summary>an indicator (a field or an expression)</summary>
        FiledGroup = 1,
        /// <summary>a subtotal or total</summary>
        Sum = 2,
        /// <summary>the row number node (it stands in the column tree)</summary>
        RowNo = 3,
        /// <summary>the column number node (it stands in the row tree)</summary>
        ColNo = 4,
        /// <summary>the rank of the indicator before it</summary>
        SeriesNo = 5,
        /// <summary>a text line inserted above the headers</summary>
        HeadText = 6,
        Static = 7,
        Child = 8,
        Zy = 9,

        Fixed = Data,
        Zb = FiledGroup,
        ZB = FiledGroup,
        Field = RowNo,
        Seq = ColNo,
        Sort = SeriesNo,
        SortNo = SeriesNo
    }
}
