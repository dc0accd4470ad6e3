/*
 * Holds one domain's shared state as a remotable entity. That state is its models' remote
 * references by name, message listeners grouped by message type, a user data dictionary, and
 * references to the session, application and request. Listeners arrive as ObjRef values, are
 * unmarshalled into proxies, and SendMessage calls them in registration order. Dispose disposes
 * every listener, clears both maps, then runs Entity's disposal of related objects and remoting
 * disconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using CaltaFen.ROL.UI.Core.Engine;
using CaltaFen.ROL.UI.Core.Client;
using System.Runtime.Remoting.Messaging;
using CaltaFen.ROL.UI.Types;

namespace CaltaFen.ROL.UI.Core.Entitys
{
    /// <summary>
    /// 域实体
    /// </summary>
    public class DomainEntity : Entity<IDomainEntity>, IDomainEntity
    {
        /// <summary>
        /// Maps model name to remote reference. PutModelRef writes under a lock, reads take none,
        /// and the keys drive the engine Domain's Load order.
        /// </summary>
        protected Dictionary<String, ObjRef> _modelsRef;
        protected Dictionary<String, List<MessageListener>> _messageListeners;

        public DomainEntity()
        {
            _modelsRef = new Dictionary<string, ObjRef>();
            _messageListeners = new Dictionary<string, List<MessageListener>>();

            // Reached through GetUserData and SetUserData. SetUserData with null removes the
            // entry, so a null value and a missing name read back the same.
            UserData = new Dictionary<string, object>();
        }



        /// <summary>
        /// 名称
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// 当前会话代理对象的远程引用
        /// </summary>
        public ObjRef SessionRef { get; set; }

        /// <summary>
        /// 引擎应用代理对象远程引用
        /// </summary>
        public ObjRef ApplicationRef { get; set; }

        /// <summary>
        /// 请求数据
        /// </summary>
        public Request Request { get; set; }

        public ObjRef FindModelRef(String name)
        {
            ObjRef value;
            _modelsRef.TryGetValue(name, out value);
            return value;
        }
        /// <summary>
        /// Returns a copied array, so later PutModelRef calls do not alter what a caller is
        /// iterating.
        /// </summary>
        public String[] GetModelNames()
        {
            List<String> names = new List<string>();
            foreach (String name in _modelsRef.Keys)
            {
                names.Add(name);
            }
            return names.ToArray();
        }
        /// <summary>
        /// Replaces any reference already stored under the same name.
        /// </summary>
        public void PutModelRef(String name, ObjRef modelRef)
        {
            lock (_modelsRef)
            {
                _modelsRef[name] = modelRef;
            }
        }

        /// <summary>
        /// 用于将数据传递区分首次加载或回发时加载
        /// </summary>
        public bool IsPostBack { get; set; }

        internal Dictionary<String, Object> UserData { get; set; }

        public Object GetUserData(String name)
        {
            Object value;
            UserData.TryGetValue(name, out value);
            return value;
        }
        public void SetUserData(String name, Object value)
        {
            lock (UserData)
            {
                if (value == null)
                {
                    UserData.Remove(name);
                }
                else
                {
                    UserData[name] = value;
                }
            }
        }

        public StringRef ResultExpressions { get; set; }


        /// <summary>
        /// 注册消息监听器
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="objRef">消息监听器远程引用</param>
        public void RegMessageListenerRef(String type, ObjRef objRef)
        {
            List<MessageListener> listeners;
            _messageListeners.TryGetValue(type, out listeners);
            if (listeners == null)
            {
                listeners = new List<MessageListener>();
                lock (_messageListeners)
                {
                    _messageListeners[type] = listeners;
                }
            }

            MessageListener listener = (MessageListener)RemotingServices.Unmarshal(objRef);
            listeners.Add(listener);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="type">消息类型</param>
        /// <param name="modelName">消息来源的模型名称</param>
        /// <param name="msg">消息正文</param>
        public void SendMessage(String type, String modelName, Object msg)
        {
            List<MessageListener> ls;
            _messageListeners.TryGetValue(type, out ls);
            if (ls != null)
            {
                for (int i = 0; i < ls.Count; i++)
                {
                    MessageListener l = ls[i];
                    l.Handle(modelName,msg);
                }
            }
        }
        /// <summary>
        /// Clears model references, then disposes listeners and empties the listener map.
        /// Entity.Dispose runs last and disconnects the object from remoting.
        /// </summary>
        public override void Dispose()
        {
            if (_modelsRef != null)
            {
                _modelsRef.Clear();
            }
            foreach (List<MessageListener> lms in _messageListeners.Values)
            {
                foreach (MessageListener m in lms)
                {
                    m.Dispose();
                }
            }
            if (_messageListeners != null)
            {
                _messageListeners.Clear();
            }
            base.Dispose();
        }
    }
}
