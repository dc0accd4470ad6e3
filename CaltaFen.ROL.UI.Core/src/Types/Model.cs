using System;
using CaltaFen.ROL.UI.Types;

namespace CaltaFen.ROL.UI.Core
{
    /// <summary>
    /// A model as other models and the engine see it.
    /// </summary>
    public interface IModel : IDisposable
    {
        string Name { get; }

        IDomain Domain { get; }

        IProvider Provider { get; }

        IModel Parent { get; }

        string[] References { get; }

        bool IsPostBack { get; }

        User User { get; }

        void Load();

        void UnLoad();

        void Action(string name);

        T Origin<T>();

        void RegMessageListener(string type, MessageListener listener);

        void SendMessage(string type, object msg);

        void ResultAction(Action.Action action);

        void SetAuthUser(string userName);

        void Logout();
    }

    /// <summary>
    /// The models of one request, with the session, the application and the script sent back.
    /// </summary>
    public interface IDomain : IDisposable, Expressions.IContext
    {
        string Name { get; }

        Request Request { get; }

        ISession Session { get; }

        IApplication Application { get; }

        bool IsPostBack { get; }

        StringRef ResultExpressions { get; }

        string IPAddress { get; }

        User User { get; }

        IModel FindModel(string name);

        IModel FindModel<T>();

        IProvider FindProvider(string name);

        string[] GetModelNames();

        object GetUserData(string name);

        void SetUserData(string name, object value);

        void RegMessageListener(string type, MessageListener listener);

        void SendMessage(string type, string modelName, object msg);

        void SetAuthUser(string userName);

        void Logout();
    }

    /// <summary>
    /// A model's provider: the values exchanged with the browser, by property name.
    /// </summary>
    public interface IProvider : IDisposable
    {
        string Id { get; }

        object this[string key] { get; set; }

        bool Contains(string key);
    }

    /// <summary>
    /// The values kept for one browser session.
    /// </summary>
    public interface ISession : IDisposable
    {
        string Id { get; }

        object this[string key] { get; set; }

        void Remove(string key);
    }

    /// <summary>
    /// The values shared by every session of the engine.
    /// </summary>
    public interface IApplication : IDisposable
    {
        string Name { get; }

        object this[string key] { get; set; }

        void Remove(string key);
    }

    /// <summary>
    /// Handles a message another model of the domain sent.
    /// </summary>
    public delegate void OnMessageHandler(string modelName, object msg);

    /// <summary>
    /// The user a session has signed in, or the anonymous user.
    /// </summary>
    [Serializable]
    public class User
    {
        public static readonly User UnauthenticatedAnonymous = new User(null, false);

        public User(string name, bool isAuthenticated)
        {
            Name = name;
            IsAuthenticated = isAuthenticated;
        }

        public string Name { get; private set; }

        public bool IsAuthenticated { get; private set; }
    }
}

namespace CaltaFen.ROL.UI.Types
{
    /// <summary>
    /// A string passed by reference, so that what a model adds is seen by the engine.
    /// </summary>
    public class StringRef : MarshalByRefObject
    {
        public string Value { get; set; }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}

namespace CaltaFen.ROL.UI.Core.Defines
{
    /// <summary>
    /// Which way a provider property travels: read from the browser (Getter), written back to it
    /// (Setter), or both.
    /// </summary>
    [Flags]
    public enum PropertyCode
    {
        None = 0,
        Getter = 1,
        Setter = 2
    }
}

namespace CaltaFen.ROL.UI.Core.Engine
{
    /// <summary>
    /// How a remoting channel formats its messages.
    /// </summary>
    public enum ProviderFormatter
    {
        Binary,
        Soap
    }
}

namespace CaltaFen.ROL.UI.Core.Client
{
    /// <summary>
    /// Where the engine writes its answer to a request.
    /// </summary>
    public interface IResponse
    {
        void Write(Response response);

        void Write(string callback, Data.DataItem dataItem);

        void Flush();
    }
}
