namespace com.miletra.grid
{
    /// <summary>
    /// 单元格数据类型（GridCell.DataType的取值，同CellDataTypes）
    /// </summary>
    public enum CellDataType
    {
        Auto = CellDataTypes.Auto,
        /// <summary>
        /// The member names differ from CellDataTypes (String is Text, Date_time is DateTime), but
        /// the values match, so casts between them keep the code.
        /// </summary>
        String = CellDataTypes.Text,
        Number = CellDataTypes.Number,
        Boolean = CellDataTypes.Boolean,
        Date_time = CellDataTypes.DateTime
    }
}
