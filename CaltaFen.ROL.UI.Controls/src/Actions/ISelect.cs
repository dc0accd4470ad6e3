/*
 * Declares a single parameterless Select action; the WebList IWebList model combines it with
 * IChange.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface ISelect
    {
        void Select();
    }
}
