/*
 * Reads table, field and entity view definitions from the SYS_ definition tables, with one class
 * serving all three interfaces. Callers get a manager from the factory and then ask it for a
 * runtime or entity view controller. Both calls return the same object, which holds no state. Each
 * query goes through DefinitionReader, which uses the current context's Dao, maps columns to
 * members by name and gives null where no row matches.
 */
using System.Collections.Generic;
using CaltaFen.ROL.Definitions.Runtime;

namespace CaltaFen.ROL.Definitions
{
    /// <summary>Reads table, field and entity view definitions.</summary>
    public interface IDataDefinitionsManager
    {
        IDataDefinitionsRuntimeController GetRuntimeController();

        IEntityViewRuntimeController GetEntityViewRuntimeController();
    }

    /// <summary>Reads tables and their fields. A missing id gives null.</summary>
    public interface IDataDefinitionsRuntimeController
    {
        FieldDefine QueryFieldDefine(int fieldId);

        TableDefine QueryTableDefine(int tableId);

        TableDefine QueryTableDefineByCode(string tableCode);

        /// <summary>The fields of a table in their order; none for an unknown table.</summary>
        IList<FieldDefine> GetAllFieldsInTable(int tableId);
    }

    /// <summary>Reads entity views. A missing id gives null.</summary>
    public interface IEntityViewRuntimeController
    {
        EntityViewDefine QueryEntityView(int viewId);

        /// <summary>The view marked default for a table, else its first view by order; null when it has none.</summary>
        EntityViewDefine GetDefaultEntityViewByTable(int tableId);
    }

    public static class DataDefinitionsManagerFactory
    {
        public static IDataDefinitionsManager NewInstance()
        {
            return new DataDefinitionsManager();
        }
    }

    internal class DataDefinitionsManager : IDataDefinitionsManager, IDataDefinitionsRuntimeController, IEntityViewRuntimeController
    {
        /// <summary>
        /// Returns itself, so the controller is simply a typed view of this object.
        /// </summary>
        public IDataDefinitionsRuntimeController GetRuntimeController()
        {
            return this;
        }

        public IEntityViewRuntimeController GetEntityViewRuntimeController()
        {
            return this;
        }

        public FieldDefine QueryFieldDefine(int fieldId)
        {
            // The left join adds the owning table's Code as a TableName column, which fills
            // FieldDefine.TableName. A field whose owner table is missing is still returned, with
            // TableName left null.
            return DefinitionReader.One<FieldDefine>(
                "select f.*, t.Code as TableName from SYS_FIELD_DEFINE f left join SYS_TABLE_DEFINE t on t.ID = f.OwnerTableID where f.ID = :id",
                DefinitionReader.Int("id", fieldId));
        }

        public TableDefine QueryTableDefine(int tableId)
        {
            return DefinitionReader.One<TableDefine>("select * from SYS_TABLE_DEFINE where ID = :id",
                DefinitionReader.Int("id", tableId));
        }

        public TableDefine QueryTableDefineByCode(string tableCode)
        {
            // The query has no order, so when several tables share a code, One gives whichever row
            // the database returns first.
            return DefinitionReader.One<TableDefine>("select * from SYS_TABLE_DEFINE where Code = :code",
                DefinitionReader.Text("code", tableCode));
        }

        public IList<FieldDefine> GetAllFieldsInTable(int tableId)
        {
            // OrderKey fills Order and sets the list order, with ID breaking ties. An unknown
            // table gives an empty list, not null.
            return DefinitionReader.List<FieldDefine>(
                "select f.*, t.Code as TableName from SYS_FIELD_DEFINE f left join SYS_TABLE_DEFINE t on t.ID = f.OwnerTableID where f.OwnerTableID = :id order by f.OrderKey, f.ID",
                DefinitionReader.Int("id", tableId));
        }

        public EntityViewDefine QueryEntityView(int viewId)
        {
            return DefinitionReader.One<EntityViewDefine>("select * from SYS_ENTITY_VIEW where ID = :id",
                DefinitionReader.Int("id", viewId));
        }

        public EntityViewDefine GetDefaultEntityViewByTable(int tableId)
        {
            // Sorting IsDefault descending puts a default-marked view first, so One returns it.
            // Without one, the view with the lowest OrderKey is returned, then the lowest ID. For
            // example, with two views whose IsDefault is 0 and 1, the one with 1 is returned.
            return DefinitionReader.One<EntityViewDefine>(
                "select * from SYS_ENTITY_VIEW where TableID = :id order by IsDefault desc, OrderKey, ID",
                DefinitionReader.Int("id", tableId));
        }
    }
}
