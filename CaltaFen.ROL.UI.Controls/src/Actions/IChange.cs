/*
 * Declares a single parameterless Change action that a control model can implement.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface IChange
    {
        void Change();
    }
}
