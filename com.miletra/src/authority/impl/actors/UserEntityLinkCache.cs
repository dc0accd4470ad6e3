/*
 * Caches, per user key, the list of linked entity keys, loading each user's list lazily from a
 * UserEntityLinkDao and guarding the map and its lists with one ReaderWriterLockSlim. Reads try a
 * shared read lock first; on a miss they release it, re-check under the upgradeable read lock,
 * load through the DAO and store the list under the write lock. Mutations only patch lists already
 * loaded, so an unloaded user sees changes when next loaded. The lock uses the default
 * no-recursion policy, so no method may call another while holding it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using com.miletra.authority.actors;

namespace com.miletra.authority.impl.actors
{
    internal class UserEntityLinkCache
    {
        private readonly UserEntityLinkDao _userEntityLinkLoader;
        /// <summary>
        /// Keys are boxed ints, and lookups by int match because boxed ints compare by value. The
        /// lists are mutated in place and never handed out; readers copy entries into the caller's
        /// list.
        /// </summary>
        private readonly Hashtable _userEntityLinks = new Hashtable();
        private readonly ReaderWriterLockSlim _readerWriterLock = new ReaderWriterLockSlim();

        public UserEntityLinkCache(UserEntityLinkDao userEntityLinkDao)
        {
            _userEntityLinkLoader = userEntityLinkDao;
        }

        public bool InsertUserLink(int userKey, string entityKey)
        {
            // Only one thread can hold the upgradeable lock at a time, so the Contains check and
            // the Add cannot be split by another mutator.
            _readerWriterLock.EnterUpgradeableReadLock();
            try
            {
                List<string> links = (List<string>)_userEntityLinks[userKey];
                // A user whose list is not loaded is skipped, and duplicates are not added, so a
                // list holds each key at most once after inserts.
                if (links != null && !links.Contains(entityKey))
                {
                    _readerWriterLock.EnterWriteLock();
                    try
                    {
                        links.Add(entityKey);
                    }
                    finally
                    {
                        _readerWriterLock.ExitWriteLock();
                    }
                }
                return true;
            }
            finally
            {
                _readerWriterLock.ExitUpgradeableReadLock();
            }
        }

        public bool DeleteUserLink(int userKey, string entityKey)
        {
            _readerWriterLock.EnterUpgradeableReadLock();
            try
            {
                List<string> links = (List<string>)_userEntityLinks[userKey];
                // Removing from an unloaded user is skipped; the DAO, already updated by the
                // caller, supplies the correct list at the next load.
                if (links != null && links.Contains(entityKey))
                {
                    _readerWriterLock.EnterWriteLock();
                    try
                    {
                        links.Remove(entityKey);
                    }
                    finally
                    {
                        _readerWriterLock.ExitWriteLock();
                    }
                }
                return true;
            }
            finally
            {
                _readerWriterLock.ExitUpgradeableReadLock();
            }
        }

        public void GetUserLinkedEntitysKey(int userKey, IList entitysKey)
        {
            List<string> links = null;

            // Fast path: many readers can share this lock when the user is already cached.
            _readerWriterLock.EnterReadLock();
            try
            {
                links = (List<string>)_userEntityLinks[userKey];
                if (links != null)
                {
                    foreach (string entityKey in links)
                    {
                        if (!entitysKey.Contains(entityKey))
                            entitysKey.Add(entityKey);
                    }
                    // Returning inside try still releases the read lock in finally. The read lock
                    // must be released before the upgradeable lock is taken, since entering it
                    // while holding a read lock throws LockRecursionException.
                    return;
                }
            }
            finally
            {
                _readerWriterLock.ExitReadLock();
            }

            _readerWriterLock.EnterUpgradeableReadLock();
            try
            {
                // Re-checked because another thread may have loaded this user between releasing
                // the read lock and acquiring the upgradeable one; without it a second DAO load
                // would replace that list.
                links = (List<string>)_userEntityLinks[userKey];
                if (links == null)
                {
                    // The DAO call runs while the upgradeable lock is held, so readers continue
                    // but other loads and all mutations wait until it returns.
                    links = LoadActorCache(userKey);
                    _readerWriterLock.EnterWriteLock();
                    try
                    {
                        _userEntityLinks[userKey] = links;
                    }
                    finally
                    {
                        _readerWriterLock.ExitWriteLock();
                    }
                }
                foreach (string entityKey in links)
                {
                    // Only new keys are appended: if the caller's list holds A and the cached list
                    // holds A and B, the caller ends with A and B.
                    if (!entitysKey.Contains(entityKey))
                        entitysKey.Add(entityKey);
                }
            }
            finally
            {
                _readerWriterLock.ExitUpgradeableReadLock();
            }
        }

        #region rlea hash key.

        public bool UserDeleted(int userKey)
        {
            _readerWriterLock.EnterUpgradeableReadLock();
            try
            {
                // Hashtable.Contains tests for the key, so an unloaded user needs no write lock at
                // all.
                if (_userEntityLinks.Contains(userKey))
                {
                    _readerWriterLock.EnterWriteLock();
                    try
                    {
                        _userEntityLinks.Remove(userKey);
                    }
                    finally
                    {
                        _readerWriterLock.ExitWriteLock();
                    }
                }
            }
            finally
            {
                _readerWriterLock.ExitUpgradeableReadLock();
            }
            return true;
        }

        public bool EntityDeleted(string entityKey)
        {
            // The full write lock is taken at once because any loaded list may change; List.Remove
            // simply returns false where the key is absent.
            _readerWriterLock.EnterWriteLock();
            try
            {
                IDictionaryEnumerator enu = _userEntityLinks.GetEnumerator();
                while (enu.MoveNext())
                {
                    List<string> links = (List<string>)enu.Value;
                    links.Remove(entityKey);
                }
                return true;
            }
            finally
            {
                _readerWriterLock.ExitWriteLock();
            }
        }

        public bool ExistLink(int userKey, string entityKey)
        {
            List<string> links = null;
            _readerWriterLock.EnterReadLock();
            try
            {
                links = (List<string>)_userEntityLinks[userKey];
                if (links != null)
                {
                    // The read lock is released by finally even on this early return.
                    return links.Contains(entityKey);
                }
            }
            finally
            {
                _readerWriterLock.ExitReadLock();
            }

            _readerWriterLock.EnterUpgradeableReadLock();
            try
            {
                // Same double-checked load as in GetUserLinkedEntitysKey, after which the answer
                // comes from the freshly stored list.
                links = (List<string>)_userEntityLinks[userKey];
                if (links == null)
                {
                    links = LoadActorCache(userKey);
                    _readerWriterLock.EnterWriteLock();
                    try
                    {
                        _userEntityLinks[userKey] = links;
                    }
                    finally
                    {
                        _readerWriterLock.ExitWriteLock();
                    }
                }
                return links.Contains(entityKey);
            }
            finally
            {
                _readerWriterLock.ExitUpgradeableReadLock();
            }
        }

        public void CopyEntityLink(string objectEntityKey, string sourceEntityKey)
        {
            _readerWriterLock.EnterUpgradeableReadLock();
            try
            {
                IEnumerator enu = _userEntityLinks.Values.GetEnumerator();
                while (enu.MoveNext())
                {
                    List<string> links = (List<string>)enu.Current;
                    // Only the lists are changed, not the Hashtable, so enumerating its values
                    // stays valid. With source S and object O, a list S becomes S, O; a list S, O
                    // or a list X stays as it is.
                    if (links.Contains(sourceEntityKey) && !links.Contains(objectEntityKey))
                    {
                        _readerWriterLock.EnterWriteLock();
                        try
                        {
                            if (links.Contains(sourceEntityKey) && !links.Contains(objectEntityKey))
                            {
                                links.Add(objectEntityKey);
                            }
                        }
                        finally
                        {
                            _readerWriterLock.ExitWriteLock();
                        }
                    }
                }
            }
            finally
            {
                _readerWriterLock.ExitUpgradeableReadLock();
            }
        }

        public void ClearCache()
        {
            _readerWriterLock.EnterWriteLock();
            try
            {
                // After clearing, every user is reloaded from the DAO on the next read or
                // ExistLink.
                _userEntityLinks.Clear();
            }
            finally
            {
                _readerWriterLock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Each load builds a new list that the DAO fills; callers invoke this while holding the
        /// upgradeable lock and store the result under the write lock.
        /// </summary>
        private List<string> LoadActorCache(int actorKey)
        {
            List<string> linkedEntityKeys = new List<string>();
            _userEntityLinkLoader.getUserLinkedEntitysKey(actorKey, linkedEntityKeys);
            return linkedEntityKeys;
        }
        #endregion
    }
}
