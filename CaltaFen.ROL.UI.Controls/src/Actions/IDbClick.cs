/*
 * Declares a single parameterless DbClick action for control models to implement.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface IDbClick
    {
        void DbClick();
    }
}
