/*
 * Defines the abstract base that every actor type shares: an integer key plus code, title and
 * order strings. The key is read-only through the public property, but `protected internal` lets
 * code in the same assembly assign it. `ResKey` exposes the same key as the item's resource
 * identity, and `ToString` returns the title.
 */
using System;
using com.miletra.authority.resources;

namespace com.miletra.authority.actors
{
    /// <summary>
    /// 参与方（用户、角色、组织机构、身份）的基类：主键、代码、名称和排列顺序。
    /// 主键0表示还没有分配（见 ActorAider.setActorKey）。
    /// </summary>
    [Serializable()]
    public abstract class Actor : IResItem
    {
        /// <summary>
        /// `protected internal` lets helpers in the same assembly set the key after storage assigns
        /// it, since the public `Key` has no setter.
        /// </summary>
        protected internal int key;
        protected string code;
        protected string title;
        protected string order;

        protected Actor()
        {
        }

        protected Actor(int key, string code, string title)
        {
            this.key = key;
            this.code = code;
            this.title = title;
        }

        /// <summary>主键</summary>
        public int Key
        {
            get { return key; }
        }

        /// <summary>代码</summary>
        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        /// <summary>名称</summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>排列顺序</summary>
        public string Order
        {
            get { return order; }
            set { order = value; }
        }

        /// <summary>作为资源项的标识，即主键</summary>
        public object ResKey
        {
            // Returns the int key boxed as an object, so consumers comparing resource keys by
            // object equality see an `Int32`.
            get { return key; }
        }

        public override string ToString()
        {
            // Returns the title as is, which may be null until a title is set.
            return title;
        }
    }
}
