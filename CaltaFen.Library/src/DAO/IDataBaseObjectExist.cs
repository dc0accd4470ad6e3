/*
 * Declares existence checks for tables, indexes, primary keys and generic database objects, with
 * the object kind supplied as a value-type parameter by each implementer.
 */
namespace CaltaFen.Library.DAO
{
    /// <summary>
    /// 判定对象是否存在
    /// </summary>
    internal interface IDataBaseObjectExist<TDataBaseObjectType>
        where TDataBaseObjectType : struct
    {
        bool TableExsist(string tableName);

        bool TableExsist(string tableName, string owner);

        bool IndexExsist(string indexName);

        bool IndexExsist(string indexName, string owner);

        bool PrimaryKeyExsist(string pkName);

        bool PrimaryKeyExsist(string pkName, string owner);

        string GetConstraintName(string tableName, string owner, ConstraintType constraintType);

        bool ObjectExsist(string objectName, TDataBaseObjectType objecType);

        bool ObjectExsist(string objectName, string owner, TDataBaseObjectType objecType);

        /// <summary>
        /// Goes beyond existence to also test validity; what counts as valid is left to the
        /// implementer.
        /// </summary>
        bool ObjectExsistAndValid(string objectName, string owner, TDataBaseObjectType objecType);
    }
}
