/*
 * Describes a panel title-bar button: its CSS classes per state, its command name and its tooltip.
 */
namespace CaltaFen.ROL.UI.Controls
{
    public class TitleButtonDefine
    {
        public string NormalCssClass { get; set; }
        public string GrayCssClass { get; set; }
        public string HoverCssClass { get; set; }
        public string CommandName { get; set; }
        public string ToolTip { get; set; }
    }
}
