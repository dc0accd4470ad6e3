namespace CaltaFen.Nep.DA
{
    /// <summary>
    /// The database a DAO talks to. The callers spell the same database several ways; each
    /// spelling is an alias of one value.
    /// </summary>
    public enum DatabaseType
    {
        Unknown = 0,
        Oracle = 1,
        ORACLE = Oracle,
        MySql = 2,
        Mysql = MySql,
        MySQL = MySql
    }
}
