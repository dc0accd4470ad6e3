using System.Collections;

namespace com.miletra.authority.control
{
    /// <summary>
    /// ControlString的加载器接口。
    /// </summary>
    public interface ControlStringLoader
    {
        /**
         * @return actorKey指定的参与方在resourceKey指定的资源
         *         不考虑任何继承情况下的访问控制描述字符串。
         *         返回值可能为null。
         */
        string getControlString(int actorKey, object resourceKey);
        /**
         * @return actorKey指定的参与方在groupKey指定的组
         *         考虑从父组继承情况下的访问控制描述字符串；
         *         如果组有被实体引用情况下，而检测的actorKey是useKey，
         *         那么会依次检查：1.根据User本身获取的权限控制
         *         2.用户所在Role的权限控制3.用户所在Org的权限控制
         *         后两者都是继承意义上的权限控制，只有1.返回null时，才进行后两者的检测
         */
        string getControlString(int actorKey, object resourceKey, bool getInheritedOnly);
        /**
         * 查询某个参与方的所有授权记录。
         * 不考虑任何层次继承关系,只考虑资源的思维导图继承关系。
         * 要求给出的大类必须是条件组。
         *
         * @param actorKey
         * @param resourceCtrlStrings (resourceKey-->ControlString)类型
         */
        void getControlStringsByActor(int actorKey, Hashtable resourceCtrlStrings);
        /**
         * 查询某个资源的所有授权记录.
         * 不考虑任何层次继承关系,只考虑角色/组织结构。
         * 要求给出的资源必须是条件组,才有资源的思维导图继承关系。
         *
         * @param resKey
         * @param resourceCtrlStrings  用户授权(userKey-->ControlString)类型
         * 角色授权 (userKey-->ControlString)类型
         * 组织授权 (userKey-->ControlString)类型
         */
        void getControlStringsByResource(object resKey, SortedList resourceCtrlStrings);
        /**
         * actorsKey为所有参与方，resourcesKey为所有资源，
         * 返回各个参与方对各个资源的访问控制描述字符串。
         * 不考虑继承情况，要求给出的资源必须是叶子结点。
         */
        void getControlStrings(IList actorsKey, IList resourcesKey, IList controlStrings);
        /**
         * actorsKey为所有参与方，返回参与方可访问的所有资源。
         * 不考虑继承情况，要求给出的资源必须是叶子结点。
         */
        void getAllowActResources(IList actorsKey, int operationID, IList resourcesKey);
        /**
         * actorsKey为所有参与方，返回参与方不可访问的所有资源。
         * 不考虑继承情况，要求给出的资源必须是叶子结点。
         */
        void getForbidActResources(IList actorsKey, int operationID, IList resourcesKey);
    }
}
