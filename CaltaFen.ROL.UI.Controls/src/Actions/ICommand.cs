/*
 * Declares a single parameterless Command action; IGrid and WebTableBase implement it.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface ICommand
    {
        void Command();
    }
}
