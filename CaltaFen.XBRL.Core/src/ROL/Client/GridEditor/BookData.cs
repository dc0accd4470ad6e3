/*
 * Holds small grid position types and the record descriptor used for region rows. A RecInfoImpl
 * can be created fresh or copied from a model record.
 */
namespace CaltaFen.ROL.Client.GridEditor
{
    public class LinkPos : IPos
    {
        public int Row { get; set; }
        public int Col { get; set; }
    }

    public class CellPos : IPos
    {
        public int Row { get; set; }
        public int Col { get; set; }
    }

    internal class RecInfoImpl : IRecInfo
    {
        /// <summary>
        /// Every record gets a new GUID string as Key, and Key cannot be set from outside the
        /// class.
        /// </summary>
        public RecInfoImpl()
        {
            Key = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Copies the region id, flags and link position from the model record. The copy gets its
        /// own Key and a RecIndex of -1, and its RegionData and Tag stay unset.
        /// </summary>
        public RecInfoImpl(IRecInfo modelRecImpl) : this()
        {
            RegionId = modelRecImpl.RegionId;
            IsLoading = modelRecImpl.IsLoading;
            IsFixed = modelRecImpl.IsFixed;
            LinkRow = modelRecImpl.LinkRow;
            LinkCol = modelRecImpl.LinkCol;
            RecIndex = -1;
        }

        public string Key { get; private set; }
        public string RegionId { get; set; }
        public bool IsLoading { get; set; }
        public bool IsFixed { get; set; }
        public object RegionData { get; set; }
        public int LinkRow { get; set; }
        public int LinkCol { get; set; }
        public object Tag { get; set; }
        public int RecIndex { get; set; }
    }
}
