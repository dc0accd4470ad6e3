/*
 * Oracle index kinds; UnKnow is -1, so the zero default is Normal.
 */
namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// Oracle索引的类型
    /// </summary>
    public enum OracleIndexType
    {
        UnKnow = -1,
        Normal = 0,
        BitMap = 1,
        FunctionBasedNormal = 2,
        Unique = 3
    }
}
