/*
 * Fills a caller-supplied list with a user's role keys, optionally narrowed by an entity-table id.
 */
using System.Collections.Generic;
using System.Collections;
using CaltaFen.JavaLib.src.authority.actors;

namespace com.miletra.authority.actors
{
    public interface IUserLinkCache
    {
        void getUserLinks(int userKey, IList rolesKey);
        void getUserLinks(int userKey, int entityTableId, IList rolesKey);
    }
}
