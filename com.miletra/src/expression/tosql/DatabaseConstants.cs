namespace com.miletra.expression.tosql {

    /// <summary>
    /// 数据库类型代码的其他名称（代码同 DatabaseType），其他版本的函数文件使用这些名称.
    /// </summary>
    public static class DatabaseConstants {
        /// <summary>
        /// Same code as DatabaseType.Oracle, so either name can be used.
        /// </summary>
        public const int ORACLE = DatabaseType.Oracle;
    }

    /// <summary>
    /// Alternative names for the same DatabaseType codes.
    /// </summary>
    public static class SQLConsts_Fields {
        public const int DB_TYPE_ORACLE = DatabaseType.Oracle;
        public const int DB_TYPE_SQLSERVER = DatabaseType.SQLServer;
        public const int DB_TYPE_DB2 = DatabaseType.DB2;
        public const int DB_TYPE_MYSQL = DatabaseType.MySQL;
    }

    /// <summary>
    /// This set names DM but not DB2.
    /// </summary>
    public static class DbType {
        public const int DB_ORACLE = DatabaseType.Oracle;
        public const int DB_SQLSERVER = DatabaseType.SQLServer;
        public const int DB_MYSQL = DatabaseType.MySQL;
        public const int DB_DM = DatabaseType.DM;
    }
}
