using com.miletra.authority.resources;

namespace CaltaFen.ROL.Query.Caliber
{
    /// <summary>
    /// A caliber (SYS_QUERY_CALIBER): a named set of items, each a formula, that a query can lay
    /// out as one dimension. As an authority resource its key is its ID.
    /// </summary>
    public class CaliberDefine : IResource
    {
        public CaliberDefine()
        {
        }

        public CaliberDefine(CaliberDefine source)
        {
            CopyFrom(source);
        }

        public int ID { get; set; }
        public string Title { get; set; }
        public int GroupId { get; set; }
        public string Order { get; set; }

        public object ResKey
        {
            get { return ID; }
        }

        public void CopyFrom(CaliberDefine source)
        {
            ID = source.ID;
            Title = source.Title;
            GroupId = source.GroupId;
            Order = source.Order;
        }
    }

    /// <summary>
    /// A folder of calibers (SYS_QUERY_CALIBER_GROUP). Its resource key is ~ID; a group under the
    /// root (ParentID 0) has no parent key.
    /// </summary>
    public class CaliberGroup : IResourceGroup
    {
        public CaliberGroup()
        {
        }

        public CaliberGroup(CaliberGroup source)
        {
            CopyFrom(source);
        }

        public int ID { get; set; }
        public string Title { get; set; }
        public int ParentID { get; set; }
        public string Order { get; set; }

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

        public void CopyFrom(CaliberGroup source)
        {
            ID = source.ID;
            Title = source.Title;
            ParentID = source.ParentID;
            Order = source.Order;
        }
    }

    /// <summary>One item of a caliber (SYS_QUERY_CALIBER_ITEM): a title and its formula.</summary>
    public class CaliberItem
    {
        public CaliberItem()
        {
        }

        public CaliberItem(CaliberItem source)
        {
            CopyFrom(source);
        }

        public int ID { get; set; }
        public int CaliberId { get; set; }
        public string Title { get; set; }
        public string Formula { get; set; }
        public string Order { get; set; }

        public void CopyFrom(CaliberItem source)
        {
            ID = source.ID;
            CaliberId = source.CaliberId;
            Title = source.Title;
            Formula = source.Formula;
            Order = source.Order;
        }
    }
}
