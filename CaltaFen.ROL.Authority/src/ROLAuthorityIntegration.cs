using com.miletra.authority;
using com.miletra.authority.impl;
using com.miletra.authority.impl.actors;
using com.miletra.authority.resources;

namespace CaltaFen.ROL.Authority
{
    /// <summary>
    /// Sets up the program's authority integration (Integration.Default), on which the resource
    /// categories of the modules register: users get their rights directly and through their
    /// roles (SYS_AUTH_USERLINK), and every control string is kept in SYS_AUTH_CONTROLSTRING.
    /// The user directory itself belongs to the host (ROLUserInfo.UserInfoQuery).
    /// </summary>
    public class ROLAuthorityIntegration
    {
        /// <summary>The user id of the administrator, who may do everything.</summary>
        public const int AdminID = 1;

        private static readonly object LockObj = new object();

        /// <summary>Makes Integration.Default unless there is one; gives it.</summary>
        public static Integration InitDefaultIntegration()
        {
            return InitDefaultIntegration(0);
        }

        public static Integration InitDefaultIntegration(int cacheLevel)
        {
            lock (LockObj)
            {
                if (Integration.Default == null)
                {
                    new AuthorityIntegration(cacheLevel, null, null, null, new UserLinkDAO(),
                        new ControlStringDAOImpl(ActorResourceCategory.CODE, ResourceKeyType.Integer), AdminID, null, null);
                }
                return Integration.Default;
            }
        }
    }
}
