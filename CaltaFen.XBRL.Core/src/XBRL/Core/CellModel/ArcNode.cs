/*
 * A tree node that carries one role link, locator and arc, plus an optional resource; a node
 * without a locator stands for the role itself.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.Core.CellModel
{
    public class ArcNode : Aga.Controls.Tree.Node, ILinkWapper
    {
        public ArcNode()
        {
        }

        public ArcNode(IRoleLink roleLink, Loc loc, Arc arc)
        {
            this.RoleLink = roleLink;
            this.Loc = loc;
            this.Arc = arc;
        }
        public IRoleLink RoleLink { get; set; }
        public Loc Loc { get; set; }
        public Arc Arc { get; set; }

        public Resource Res { get; set; }
        public string Id
        {
            // With no locator, Id falls back to the role link's Role.
            get { return Loc == null ? this.RoleLink.Role : Loc.Label; }
        }
        public bool IsRole
        {
            get { return Loc == null; }
        }
    }
}
