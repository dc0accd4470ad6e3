/*
 * An action named "Redirect"; the base class writes its Target, Name and Source into the JSON
 * expression.
 */
namespace CaltaFen.ROL.UI.Core.Action
{
    public class RedirectAction : Action
    {
        public const string CName = "Redirect";

        public RedirectAction()
            : base(CName)
        {
        }

        public string Target { get; set; }



        public string Name { get; set; }

        public object Source { get; set; }
    }
}
