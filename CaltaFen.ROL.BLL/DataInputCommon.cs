using CaltaFen.Nep;
using CaltaFen.ROL.DataAccess;
using CaltaFen.ROL.DataAccess.Impl.Definitions;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.BLL
{
    /// <summary>What the data entry of a task rests on.</summary>
    public static class DataInputCommon
    {
        /// <summary>
        /// The dimension name of the task's main entity, under which the entity selector keeps the
        /// entity picked (EntityKeys) and by which a table's key fields are matched to it; null when
        /// the task has no entity view. The callers in the tree all pass false for
        /// <paramref name="includeAllMasters"/>: the first of the task's entity views is taken.
        /// </summary>
        public static string GetEntityFieldKey(IContext context, int taskId, bool includeAllMasters)
        {
            EntityViewDefine view = EntityUtil.GetDefaultEntityView(context, taskId);
            return view == null ? null : new DataDefinitionsCache().GetTableDimension(view.TableID);
        }
    }
}
