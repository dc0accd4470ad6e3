/*
 * Declares a single parameterless Click action; IWebMenu, IWebTab and WebTab implement it.
 */
namespace CaltaFen.ROL.UI.Controls.Actions
{
    public interface IClick
    {
        void Click();
    }
}
