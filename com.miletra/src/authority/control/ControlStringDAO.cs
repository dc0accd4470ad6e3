/*
 * Extends ControlStringLoader with writes. It can set or remove the string for one actor and
 * resource, remove all strings of an actor or of a resource, and copy strings between resources.
 */
namespace com.miletra.authority.control
{
    /// <summary>
    /// ControlString的数据存储接口。
    /// </summary>
    public interface ControlStringDAO : ControlStringLoader
    {
        /// <summary>
        /// 强制设置授权
        /// 在存储层没有授权记录时会插入；
        /// 如果已经存在，会更新auth_allow和auth_order。
        /// </summary>
        void forceControlString(int actorKey, object resourceKey, string controlString);
        /// <summary>//授权删除
        /// 强制删除授权
        /// 不管授权记录是否已经存在，直接插入一条auth_allow=null和auth_order=null的记录。
        /// </summary>
        void removeControlString(int actorKey, object resourceKey);
        void removeActorControlStrings(int actorKey);
        void removeResourceControlStrings(object resourceKey);
        /// <summary>
        /// The target resource comes first, the source second.
        /// </summary>
        void CopyControlStrings(object objectResourceKey, object sourceResourceKey);
    }
}
