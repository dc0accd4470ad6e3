using System;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model.WrappedTypes;

namespace CaltaFen.ROL.UI.Model.Service
{
    /// <summary>
    /// What the client posts (JSON, type key "Q"): the domains of its page with their models and
    /// providers, and the event to run (DomainId, ModelName, EventName, Args).
    /// </summary>
    internal class ModelRequest
    {
        public int Id { get; set; }

        public string HttpMethod { get; set; }

        public string DomainId { get; set; }

        public string ModelName { get; set; }

        public string EventName { get; set; }

        public object[] Args { get; set; }

        public Dictionary<string, object> UserState { get; set; }

        public ModelDomain[] ModelDomains { get; set; }
    }

    /// <summary>
    /// A domain as the client sends it (type key "M").
    /// </summary>
    internal class ModelDomain
    {
        public string Id { get; set; }

        public ModelDefine[] ModelDefines { get; set; }
    }

    /// <summary>
    /// A model as the client sends it (type key "D"): Type is the model type's key (its
    /// TypeUtil.GetTypeName), Provider its state.
    /// </summary>
    internal class ModelDefine
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public int Scope { get; set; }

        public bool IsPostBack { get; set; }

        private object _provider;

        /// <summary>
        /// The model's provider, as its provider class (see ClientTypeRegistory.ToProvider).
        /// </summary>
        public object Provider
        {
            get
            {
                if (_provider == null || _provider is IDictionary<string, object>)
                {
                    _provider = ClientTypeRegistory.ToProvider(GetModelType(), _provider);
                }
                return _provider;
            }
            set { _provider = value; }
        }

        /// <summary>
        /// Set when the model is to send its script objects with this response.
        /// </summary>
        public object Action { get; set; }

        public Type GetModelType()
        {
            var type = ClientTypeRegistory.GetType(Type) as ModelType;
            if (type == null)
            {
                throw new Exception("无法识别的模型类型：" + Type);
            }
            return type.ImplType;
        }

        public Model.ScopeCode GetScopeCode()
        {
            return (Model.ScopeCode)Scope;
        }

        internal ProviderType GetProviderType()
        {
            return ClientTypeRegistory.GetProviderType(GetModelType());
        }
    }
}
