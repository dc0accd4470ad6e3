// Stand-in, inside this assembly only, for CaltaFen.Nep.Context of 005
// (005_CaltaFenFramework/src/NepContext.cs). 005 keeps that file and its ROLContext out of its
// build until 006's authority model builds (issue 11). SystemOptionManager reads only
// Context.GetRolContext(ctx).UserID, which ROLContext takes from ROLUserInfo.QueryUserInfo of the
// context's user name; this gives the same. Remove this file (and its line in the csproj) when 005
// builds NepContext.cs.
using CaltaFen.Framework;

namespace CaltaFen.Nep
{
    internal static class Context
    {
        internal static RolUser GetRolContext(IContext context)
        {
            return new RolUser(ROLUserInfo.QueryUserInfo(context.UserName).ID);
        }

        internal class RolUser
        {
            internal RolUser(int userId)
            {
                UserID = userId;
            }

            public int UserID { get; private set; }
        }
    }
}
