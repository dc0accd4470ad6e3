using System.Runtime.CompilerServices;
using CaltaFen.Framework.Exceptions;
using CaltaFen.JavaLib.Data;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.Nep.DA.Batch;
using CaltaFen.ROL.Profile;

namespace CaltaFen.ROL.SystemOption
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    public class SystemOptionDataControl
    {
    }
}
