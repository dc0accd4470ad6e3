using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.CellModel
{
    /// <summary>
    /// A tree item standing for a role link, or for one of its locators reached through an arc
    /// (ArcNode).
    /// </summary>
    public interface ILinkWapper
    {
        IRoleLink RoleLink { get; set; }
        Loc Loc { get; set; }
        Arc Arc { get; set; }
        string Id { get; }
        bool IsRole { get; }
    }
}
