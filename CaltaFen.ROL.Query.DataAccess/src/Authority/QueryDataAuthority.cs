/*
 * Static permission checks for query modals, modal groups, calibers and caliber groups. Each check
 * fetches the context's authority ticket for one resource category and asks whether one operation
 * is allowed on one key. Modal checks pick the category from funType through
 * QueryModalResourceCategory.GetModalCategoryCode: 0 for query modals, 1 for custom data-input
 * modals, 2 for report modals. Caliber checks always use the caliber category. Group ids are
 * complemented before checking, to match the categories' key scheme, so group 5 is checked as key
 * -6.
 */
using CaltaFen.Nep;
using CaltaFen.ROL.Authority;

namespace CaltaFen.ROL.Query.DataAccess.Authority
{
    public class QueryDataAuthority
    {
        public static bool CanReadModal(IContext context, int modalid, int funType)
        {
            // The modal id is passed unchanged, because modal resources are keyed by their
            // positive id.
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            return ticket.canAct(modalid, QueryModalOperations.Read);
        }

        public static bool CanReadWriteModal(IContext context, int modalid, int funType)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            return ticket.canAct(modalid, QueryModalOperations.Update);
        }

        public static bool CanDeleteModal(IContext context, int modalid, int funType)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            return ticket.canAct(modalid, QueryModalOperations.Delete);
        }

        public static bool CanReadGroup(IContext context, int groupid, int funType)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            // ~groupid turns a positive group id into the negative key that the category uses for
            // that group.
            return ticket.canAct(~groupid, QueryModalOperations.Read);
        }

        public static bool CanReadWriteGroup(IContext context, int groupid, int funType)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            return ticket.canAct(~groupid, QueryModalOperations.Update);
        }

        public static bool CanDeleteGroup(IContext context, int groupid, int funType)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            return ticket.canAct(~groupid, QueryModalOperations.Delete);
        }

        /// <summary>
        /// Unlike the typed methods, this passes the key and operation id to the ticket exactly as
        /// given, so a group key must already be complemented by the caller.
        /// </summary>
        public static bool CanAct(IContext context, object resourceKey, int operationId, int funType)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryModalResourceCategory.GetModalCategoryCode(funType));
            return ticket.canAct(resourceKey, operationId);
        }


        /// <summary>
        /// The id is used unchanged as the caliber's resource key, and the operation constants come
        /// from QueryCaliberOperations.
        /// </summary>
        public static bool CanReadCaliber(IContext context, int modalid)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryCaliberResourceCategory.CaliberCategoryCode);
            return ticket.canAct(modalid, QueryCaliberOperations.Read);
        }

        public static bool CanReadWriteCaliber(IContext context, int modalid)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryCaliberResourceCategory.CaliberCategoryCode);
            return ticket.canAct(modalid, QueryCaliberOperations.Update);
        }

        public static bool CanDeleteCaliber(IContext context, int modalid)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryCaliberResourceCategory.CaliberCategoryCode);
            return ticket.canAct(modalid, QueryCaliberOperations.Delete);
        }

        public static bool CanReadCaliberGroup(IContext context, int groupid)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryCaliberResourceCategory.CaliberCategoryCode);
            // Applies the same complement rule as the modal group checks, but within the caliber
            // category.
            return ticket.canAct(~groupid, QueryCaliberOperations.Read);
        }

        public static bool CanReadWriteCaliberGroup(IContext context, int groupid)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryCaliberResourceCategory.CaliberCategoryCode);
            return ticket.canAct(~groupid, QueryCaliberOperations.Update);
        }

        public static bool CanDeleteCaliberGroup(IContext context, int groupid)
        {
            var ticket = Context.GetRolContext(context).GetAuthorityTicket(QueryCaliberResourceCategory.CaliberCategoryCode);
            return ticket.canAct(~groupid, QueryCaliberOperations.Delete);
        }
    }
}
