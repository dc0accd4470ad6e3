/*
 * Defines a user record and a static lookup that delegates to whatever IUserInfoQuery is assigned
 * to UserInfoQuery. Both QueryUserInfo overloads return Anonymous instead of null when no query is
 * set, the input is empty or not positive, or the query finds nothing.
 */
namespace CaltaFen.Framework
{
    ///<summary>用户信息查询接口</summary>
    public interface IUserInfoQuery
    {
        ///<summary>查询用户信息</summary>
        ROLUserInfo QueryUserInfo(int userID);
        ///<summary>查询用户信息</summary>
        ROLUserInfo QueryUserInfo(string userName);
    }

    ///<summary>ROL用户信息</summary>
    public class ROLUserInfo 
    {
        ///<summary>用户信息查询实现</summary>
        public static IUserInfoQuery UserInfoQuery;
        ///<summary>构造方法</summary>
        public ROLUserInfo(int id, string name, string title, string mobliePhone, string email)
        {
            ID = id;
            Name = name;
            Title = title;
            MobliePhone = mobliePhone;
            Email = email;
        }
        ///<summary>系统编号</summary>
        public int ID { get; private set; }
        ///<summary>帐户名称</summary>
        public string Name { get; private set; }
        ///<summary>用户名称</summary>
        public string Title{ get; private set; }
        ///<summary>手机号码</summary>
        public string MobliePhone { get; private set; }
        ///<summary>电子邮箱</summary>
        public string Email { get; private set; }

        ///<summary>匿名用户信息</summary>
        public static ROLUserInfo Anonymous = new ROLUserInfo(0, string.Empty, "未登录", string.Empty, string.Empty);

        ///<summary>查询用户信息</summary>
        public static ROLUserInfo QueryUserInfo(int userID)
        {
            // An ID of zero or less never reaches the query, so QueryUserInfo(0) returns Anonymous
            // with ID 0.
            ROLUserInfo ri = null;
            if (userID > 0 && UserInfoQuery != null)
                ri = UserInfoQuery.QueryUserInfo(userID);
            if (ri == null)
                ri = ROLUserInfo.Anonymous;
            return ri;
        }

        ///<summary>查询用户信息</summary>
        public static ROLUserInfo QueryUserInfo(string userName)
        {
            ROLUserInfo ri = null;
            if (!string.IsNullOrEmpty(userName) && UserInfoQuery != null)
                ri = UserInfoQuery.QueryUserInfo(userName);
            if (ri == null)
                ri = ROLUserInfo.Anonymous;
            return ri;
        }
    }
}
