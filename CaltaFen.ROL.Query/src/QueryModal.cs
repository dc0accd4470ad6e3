using com.miletra.authority.resources;

namespace CaltaFen.ROL.Query
{
    /// <summary>The three kinds of template, each with its own tree and resource category.</summary>
    public enum QueryFunctionTypeEnum
    {
        DBSource = 0,
        Query = 1,
        QueryReport = 2
    }

    /// <summary>How a template or group is shared with the users of its group.</summary>
    public enum QueryModalShareType
    {
        /// <summary>not shared</summary>
        bu_gongxiang = 0,
        /// <summary>shared with the users who may read its group</summary>
        zu_gongxiang = 1,
        /// <summary>shared with everyone</summary>
        you_gongxiang = 2
    }

    /// <summary>
    /// A query template (SYS_QUERY_MODAL). As an authority resource its key is its ID.
    /// </summary>
    public class QueryModalDefine : IResource
    {
        public QueryModalDefine()
        {
        }

        public QueryModalDefine(QueryModalDefine source)
        {
            CopyFrom(source);
        }

        public int ID { get; set; }
        public string Title { get; set; }
        public int GroupId { get; set; }
        public int FunType { get; set; }
        public string Order { get; set; }
        public QueryModalShareType ShareType { get; set; }
        public int OwnerId { get; set; }
        public string Description { get; set; }

        public object ResKey
        {
            get { return ID; }
        }

        public void CopyFrom(QueryModalDefine source)
        {
            ID = source.ID;
            Title = source.Title;
            GroupId = source.GroupId;
            FunType = source.FunType;
            Order = source.Order;
            ShareType = source.ShareType;
            OwnerId = source.OwnerId;
            Description = source.Description;
        }
    }

    /// <summary>
    /// A folder of templates (SYS_QUERY_MODAL_GROUP). As an authority resource group its key is
    /// ~ID, and a group under the root (ParentID 0 or less) has no parent key.
    /// </summary>
    public class QueryModalGroup : IResourceGroup
    {
        public QueryModalGroup()
        {
        }

        public QueryModalGroup(QueryModalGroup source)
        {
            CopyFrom(source);
        }

        public int ID { get; set; }
        public string Title { get; set; }
        public int ParentID { get; set; }
        public int FunType { get; set; }
        public string Order { get; set; }
        public QueryModalShareType ShareType { get; set; }

        public object ResKey
        {
            get { return ~ID; }
        }

        public object ParentGroupKey
        {
            get { return ParentID > 0 ? (object)~ParentID : null; }
        }

        public bool IsConditional
        {
            get { return false; }
        }

        public string ConditionExpression
        {
            get { return null; }
        }

        public object VirtualChildrenRootKey
        {
            get { return null; }
        }

        public void CopyFrom(QueryModalGroup source)
        {
            ID = source.ID;
            Title = source.Title;
            ParentID = source.ParentID;
            FunType = source.FunType;
            Order = source.Order;
            ShareType = source.ShareType;
        }
    }
}
