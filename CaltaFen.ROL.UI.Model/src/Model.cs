using System;
using System.Web;
using CaltaFen.Nep;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// A server-side model: the client holds its provider (the model's state, sent with every request),
    /// the server rebuilds the model in its domain and runs the event the client names.
    /// </summary>
    public abstract class Model
    {
        /// <summary>
        /// Where a model instance lives between requests.
        /// </summary>
        public enum ScopeCode
        {
            /// <summary>A new instance for every request.</summary>
            Private = 0,
            /// <summary>Kept in the session for its domain (page).</summary>
            PrivateRelated = 1,
            /// <summary>Kept in the session under its name, shared by the session's domains.</summary>
            Session = 2,
            /// <summary>One instance for the application.</summary>
            Application = 3
        }

        protected Model()
        {
        }

        protected Model(string name, ScopeCode scope)
        {
            Name = name;
            Scope = scope;
        }

        public string Name { get; internal set; }

        public ScopeCode Scope { get; internal set; }

        public ModelDomain Domain { get; internal set; }

        /// <summary>
        /// The model's state, as the client sent it; what the model sets on it goes back to the client.
        /// </summary>
        public object Provider { get; internal set; }

        public bool IsPostBack { get; internal set; }

        public HttpContext HttpContext { get; internal set; }

        public IContext Context { get { return Domain == null ? null : Domain.Context; } }

        public virtual void OnInit(HttpContext context)
        {
        }

        public virtual void OnLoad(HttpContext context)
        {
        }

        public virtual void OnDestroy()
        {
        }

        /// <summary>
        /// An application url ("~/...") as the browser requests it.
        /// </summary>
        protected string ResolveUrl(string url)
        {
            return ResourceManager.ResourceUrlManager.ResolveUrl(url);
        }

        /// <summary>
        /// Listens, while this model is loaded, for messages of type T sent in its domain.
        /// </summary>
        protected IMessageHandler<T> Register<T>(MessageListener<T> listener)
        {
            return Domain.Register(listener);
        }
    }

    public abstract class Model<T> : Model
    {
        protected Model()
        {
        }

        protected Model(string name, ScopeCode scope)
            : base(name, scope)
        {
        }

        public new T Provider
        {
            get { return (T)base.Provider; }
        }
    }
}
