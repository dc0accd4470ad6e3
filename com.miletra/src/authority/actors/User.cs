/*
 * Models a login user on top of `Actor`, adding a password, a validity period, a lock flag and a
 * list of allowed machines. `check` validates the code and title before the user is used, and
 * fills in a missing order. `canLoginFrom` decides by machine name. `assignCrucialProperties` and
 * `hideSecretProperties` work as a pair. The first copies the protected fields from the stored
 * user when a user edits their own record. The second strips the password before the object is
 * handed out.
 */
using System;
using com.miletra.authority.resources;
using com.miletra.text;
using com.miletra.util;

namespace com.miletra.authority.actors
{
    /// <summary>
    /// 用户。除代码、名称外有密码、有效期、锁定标志和允许登录的机器。
    /// 有效期、锁定、允许登录的机器和密码是关键属性：用户修改自己的信息时保留原值。
    /// </summary>
    [Serializable()]
    public class User : Actor, IResource
    {
        /// <summary>
        /// `check` rejects longer codes; for example, a 21-character code fails even when it passes
        /// the symbol test.
        /// </summary>
        private const int MaxCodeLength = 20;

        protected string password;
        /// <summary>
        /// The defaults are the extreme `DateTime` values, so until they are set the period covers
        /// every representable date.
        /// </summary>
        protected DateTime activeStartTime = DateTime.MinValue;
        protected DateTime activeStopTime = DateTime.MaxValue;
        protected bool isLocked;
        protected string loginAddresses;

        public User(int key, string code, string title)
            : base(key, code, title)
        {
        }

        /// <summary>密码（hideSecretProperties 之后为null）</summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>有效期开始日期（审批通过的日期）</summary>
        public DateTime ActiveStartTime
        {
            get { return activeStartTime; }
            set { activeStartTime = value; }
        }

        /// <summary>有效期截止日期</summary>
        public DateTime ActiveStopTime
        {
            get { return activeStopTime; }
            set { activeStopTime = value; }
        }

        /// <summary>是否被管理员锁定</summary>
        public bool IsLocked
        {
            get { return isLocked; }
            set { isLocked = value; }
        }

        /// <summary>允许登录的机器（逗号分隔；空为不限制）</summary>
        public string LoginAddresses
        {
            get { return loginAddresses; }
            set { loginAddresses = value; }
        }

        /// <summary>
        /// 检查代码和名称；没有排列顺序时生成一个
        /// </summary>
        public virtual void check()
        {
            // The symbol test runs before the length test, so an invalid code is reported as
            // invalid rather than as too long.
            if (!StringHelper.isSymbol(code))
            {
                throw new AuthorityException("用户代码" + code + "无效！");
            }
            if (code.Length > MaxCodeLength)
            {
                throw new AuthorityException("用户代码" + code + "长度超出限制！");
            }
            if (String.IsNullOrEmpty(title))
            {
                throw new AuthorityException("用户名称不能为空！");
            }
            // An order is generated only when none was set; an empty string is kept as given.
            if (order == null)
            {
                order = OrderGenerator.NewStringOrder();
            }
        }

        /// <summary>
        /// 是否允许从指定的机器登录
        /// </summary>
        public bool canLoginFrom(string client)
        {
            // Both null and an empty string mean no restriction, so every client is accepted.
            if (String.IsNullOrEmpty(loginAddresses))
            {
                return true;
            }
            // Each entry is trimmed and compared without regard to case. For example, with "pc1,
            // PC2", the client "pc2" is accepted and "pc3" is not.
            foreach (string address in loginAddresses.Split(','))
            {
                if (address.Trim().Equals(client, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 关键属性取存储的用户的值（用户修改自己时不能改动这些属性）
        /// </summary>
        public void assignCrucialProperties(User stored)
        {
            // A null stored user leaves every property as the caller supplied it.
            if (stored == null)
            {
                return;
            }
            // These five assignments overwrite whatever the incoming object carried, so a
            // self-edit cannot change the password, period, lock or machines.
            password = stored.password;
            activeStartTime = stored.activeStartTime;
            activeStopTime = stored.activeStopTime;
            isLocked = stored.isLocked;
            loginAddresses = stored.loginAddresses;
        }

        /// <summary>
        /// 隐去密码
        /// </summary>
        public void hideSecretProperties()
        {
            // Only the password is cleared; the other key properties stay visible.
            password = null;
        }
    }
}
