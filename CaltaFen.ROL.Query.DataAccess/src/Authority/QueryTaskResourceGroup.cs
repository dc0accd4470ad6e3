/*
 * A minimal resource group used for entries in the modal category's root list. It holds a settable
 * key and title, and reports no parent, no condition and no virtual children root.
 */
using com.miletra.authority.resources;
using CaltaFen.ROL.Query.DataAccess.Cache;
using CaltaFen.ROL.Definitions;

namespace CaltaFen.ROL.Query.DataAccess.Authority
{
    class QueryTaskResourceGroup : IResourceGroup
    {
        #region IResourceGroup 成员

        /// <summary>
        /// Set by the creator: the negative complement of the id for groups, or the plain id for
        /// modals.
        /// </summary>
        public object ResKey
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public object ParentGroupKey
        {
            get 
            {
                return null;
            }
        }

        public bool IsConditional
        {
            get 
            {
                return false;
            }
        }

        public string ConditionExpression
        {
            get 
            {
                return null;
            }
        }

        #endregion

        #region IResItem 成员


        public object VirtualChildrenRootKey
        {
            get { return null; }
        }

        #endregion
    }

}
