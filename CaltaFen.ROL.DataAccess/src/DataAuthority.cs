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
