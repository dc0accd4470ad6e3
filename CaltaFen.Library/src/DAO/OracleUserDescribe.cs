/*
 * Oracle implementation of IUserDescribe that adds no members of its own.
 */
using CaltaFen.Nep.DA;
using CaltaFen.Nep;

namespace CaltaFen.Library.DAO
{
    public class OracleUserDescribe : IUserDescribe 
    {
    }
}
