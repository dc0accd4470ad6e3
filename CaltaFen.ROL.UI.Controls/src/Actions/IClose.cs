/*
 * Declares a parameterless Close action, which WebWindow implements explicitly with an empty body.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface IClose
    {
        void Close();
    }
}
