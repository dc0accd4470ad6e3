using System;
using System.Runtime.Remoting;
using CaltaFen.ROL.UI.Core.Defines;
using CaltaFen.ROL.UI.Core.Entitys;

namespace CaltaFen.ROL.UI.Core.Servers
{
    /// <summary>
    /// Gives each session id its session entity.
    /// </summary>
    public interface ISessionServer : IDisposable
    {
        ObjRef GetSessionRef(string sessionId);
    }

    /// <summary>
    /// Creates the entities registered for an interface (and, for models, a model type).
    /// </summary>
    public interface IEntityMarshal : IDisposable
    {
        int Level { get; set; }

        void Register<T>(Type entityImplementType, params object[] args);

        void UnRegister<T>(params object[] args);

        ObjRef NewEntity<T>(params object[] args);
    }

    public interface IEntityServer : IEntityMarshal
    {
        IEntityMarshal Parent { get; }
    }

    /// <summary>
    /// Keeps the definitions (providers and the rest) by id.
    /// </summary>
    public interface IDefineMarshal : IDisposable
    {
        EventHandler OnSave { set; }

        Define GetDefine(string id);

        void Register(Define define);

        void UnRegister(string id);

        void Clear();

        void Load<T>(string jsonData) where T : Define;

        string Save<T>() where T : Define;

        string GenerationCode<T>(string codeType) where T : Define;

        void Save();
    }

    public interface IDefineServer : IDefineMarshal
    {
    }

    public interface IApplicationMarshal : IApplication, IEntity
    {
        ObjRef ObjRef { get; }
    }

    public interface IApplicationServer : IApplicationMarshal
    {
    }

    public interface IAuthenticationMarshal
    {
        bool Login(object authKey);
    }

    public interface IAuthenticationServer : IAuthenticationMarshal
    {
    }
}
