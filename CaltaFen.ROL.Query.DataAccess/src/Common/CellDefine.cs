/*
 * Describes one cell of a query result set: its grid position and dimension key, field definition,
 * status, enumeration code and meaning, whether it can be written, and attached blob files.
 */
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.DataAccess.Blob;

namespace CaltaFen.ROL.Query.DataAccess.Common
{
    //该数据结构用于存储查询结果集
    public class CellDefine
    {
        public string DimisionKey { get; set; }
        public int Col { get; set; }
        public int Row { get; set; }
        public FieldDefine FieldDefine { get; set; }
        public QueryCellStatus CellStatus { get; set; }
        public string EnumCode { get; set; }
        public string EnumMean { get; set; }
        public bool CanWrite { get; set; }
        public BlobFiles BlobFiles { get; set; }
    }

}
