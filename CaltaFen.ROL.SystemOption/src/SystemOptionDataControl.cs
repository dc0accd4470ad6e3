/*
 * Declares an empty public class that holds no members.
 */
using System.Runtime.CompilerServices;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.Profile;

namespace CaltaFen.ROL.SystemOption
{
    public class SystemOptionDataControl
    {
    }
}
