/*
 * Declares a single parameterless Open action for control models to implement.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface IOpen
    {
        void Open();
    }
}
