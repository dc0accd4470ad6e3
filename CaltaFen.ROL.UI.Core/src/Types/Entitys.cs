using System;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Client;
using CaltaFen.ROL.UI.Types;

namespace CaltaFen.ROL.UI.Core.Entitys
{
    /// <summary>
    /// An object the engine's servers hand out by remote reference; what is related to it is
    /// disposed with it.
    /// </summary>
    public interface IEntity : IDisposable
    {
        string RemotingAppName { get; }

        int Level { get; }

        void SetRelated(string key, object data);

        object GetRelated(string key);
    }

    /// <summary>
    /// The engine side of a model: what a domain sets on it and the events it runs.
    /// </summary>
    public interface IModelEntity : IEntity
    {
        string Name { get; set; }

        ObjRef ProviderRef { get; set; }

        ObjRef DomainRef { get; set; }

        ObjRef ParentRef { get; }

        string[] References { get; set; }

        bool IsPostBack { get; set; }

        void Load();

        void UnLoad();

        void Action(string name);
    }

    /// <summary>
    /// The engine side of a domain: the models of one request, its session and its user data.
    /// </summary>
    public interface IDomainEntity : IEntity
    {
        string Name { get; set; }

        ObjRef SessionRef { get; set; }

        ObjRef ApplicationRef { get; set; }

        Request Request { get; set; }

        bool IsPostBack { get; set; }

        StringRef ResultExpressions { get; set; }

        ObjRef FindModelRef(string name);

        string[] GetModelNames();

        void PutModelRef(string name, ObjRef modelRef);

        object GetUserData(string name);

        void SetUserData(string name, object value);

        void RegMessageListenerRef(string type, ObjRef objRef);

        void SendMessage(string type, string modelName, object msg);
    }

    /// <summary>
    /// The values a model's provider carries between the browser and the model.
    /// </summary>
    public interface IProviderEntity : IEntity
    {
        string Id { get; }

        object this[string key] { get; set; }

        bool Contains(string key);
    }

    /// <summary>
    /// The values kept for one browser session.
    /// </summary>
    public interface ISessionEntity : IEntity
    {
        string Id { get; }

        object this[string key] { get; set; }

        void Remove(string key);
    }
}
