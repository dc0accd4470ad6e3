using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Controls.Html;

namespace CaltaFen.ROL.UI.Controls
{
}
