using System.Collections.Generic;
using System.Linq;
using com.miletra.authority;
using CaltaFen.Framework;
using CaltaFen.Nep;

namespace CaltaFen.ROL.DataAccess
{
    /// <summary>
    /// Rights on data. The entities of a table are resources of the authority category named after
    /// the table's code, keyed by entity key; a table with no such category is open to all.
    /// </summary>
    public class DataAuthority
    {
        /// <summary>The operation that reads an entity.</summary>
        public const int ReadOperation = 0;

        /// <summary>The operation that writes a field.</summary>
        public const int WriteOperation = 1;

        /// <summary>The authority category of the fields, keyed by field id.</summary>
        public const string FieldCategory = "SYS_FIELD_DEFINE";

        /// <summary>
        /// Whether the user may write a field: the fields are resources of category FieldCategory,
        /// keyed by field id; with no such category every field may be written.
        /// </summary>
        public static bool CanWriteField(IContext context, Definitions.FieldDefine field)
        {
            Integration integration = Integration.Default;
            if (integration == null || field == null || integration.getResourceCategory(FieldCategory) == null)
                return true;
            return integration.createTicket(ROLUserInfo.QueryUserInfo(context.UserName).ID, FieldCategory).canAct(field.ID.ToString(), WriteOperation);
        }

        /// <summary>The tree sets no rights on formula schemes: every scheme may be read.</summary>
        public static bool CanReadScheme(IContext context, int schemeId)
        {
            return true;
        }

        internal static List<EntityRow> FilterEntities(IContext context, string tableCode, List<EntityRow> rows)
        {
            Integration integration = Integration.Default;
            if (integration == null || string.IsNullOrEmpty(tableCode) || integration.getResourceCategory(tableCode) == null)
                return rows;
            AuthorityTicket ticket = integration.createTicket(ROLUserInfo.QueryUserInfo(context.UserName).ID, tableCode);
            return rows.Where(r => ticket.canAct(r.EntityKeyData, ReadOperation)).ToList();
        }
    }
}
