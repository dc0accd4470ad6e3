/*
 * Carries the result of one model-service call back to the browser: the handler builds it from the
 * incoming request, fills in the error and script fields, and serializes it. Building it from a
 * request sets to null every provider property not flagged as Setter, so the returned domains
 * carry only the values the client may write back. SystemState is rebuilt on every read, so each
 * serialization reports the current maintenance status.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using CaltaFen.ROL.UI.Model.Common;
using System;
using System.Reflection;
using CaltaFen.ROL.UI.Model.WrappedTypes;

namespace CaltaFen.ROL.UI.Model.Service
{
    internal class ModelResponse
    {
        /// <summary>
        /// These are the status codes the client reads. The handler also writes
        /// STATE_SessionChanged straight out as {State:4040} when the session marker is missing,
        /// without building a response.
        /// </summary>
        public static readonly int STATE_OK = 200;
        public static readonly int STATE_ERROR = 0;
        public static readonly int STATE_SessionChanged = 4040;

        /// <summary>
        /// 回调的索引
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 错误状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Ex { get; set; }

        /// <summary>
        /// 返回值
        /// </summary>
        public object Result { get; set; }

        /// <summary>
        /// 之前运行的脚本
        /// </summary>
        [ScriptIgnore]
        public string BeforeScript { get; set; }

        /// <summary>
        /// 之后运行的脚本
        /// </summary>
        [ScriptIgnore]
        public string AfterScript { get; set; }

        /// <summary>
        /// http方法
        /// </summary>
        public string HttpMethod { get; set; }

        /// <summary>
        /// ModelDomain的Id
        /// </summary>
        public string DomainId { get; set; }

        /// <summary>
        /// Model的名字
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 事件名称
        /// </summary>
        public string EventName { get; set; }

        /// <summary>
        /// 自定义信息
        /// </summary>
        public Dictionary<string, object> UserState { get; set; }

        /// <summary>
        /// 系统状态信息
        /// </summary>
        public IDictionary<string, object> SystemState
        {
            get
            {
                // A new dictionary is built on every read. "state" holds the numeric value of the
                // current system state. "msg" stays empty unless the system state is
                // SystemMaintenance and the controller allows the notice to be shown.
                var factory = SystemStateFactory.NewInstance();
                SystemStateDefine state = factory.GetCurrentState();
                IDictionary<string, object> systemState = new Dictionary<string, object>();
                int s = (int)state.State;
                systemState.Add("state", s);
                string msg = "";
                // The maintenance notice includes the start time and the reason. When the reason
                // is null or empty, the fixed placeholder text is used instead.
                if (factory.State.State == CaltaFen.ROL.UI.Model.SystemState.SystemMaintenance && factory.CanShowMessage)
                {
                    msg = string.Format("系统将在{0}开始进行维护，请提前退出系统！ 原因：{1}", factory.State.StartTime,
                                              string.IsNullOrEmpty(factory.Msg) ? "暂无" : factory.Msg);
                }
                systemState.Add("msg", msg);
                return systemState;
            }
        }

        /// <summary>
        /// ModelDomain的最新信息
        /// </summary>
        public ModelDomain[] ModelDomains { get; set; }

        public ModelResponse()
        {
            // Using empty strings keeps these identifiers non-null, so code that compares them
            // with "" can rely on them.
            State = STATE_OK;
            DomainId = "";
            ModelName = "";
            EventName = "";
        }

        public ModelResponse(ModelRequest request)
        {
            Id = request.Id;
            State = STATE_OK;

            DomainId = request.DomainId;
            ModelName = request.ModelName;
            EventName = request.EventName;

            HttpMethod = request.HttpMethod;

            // The response reuses the request's own array and provider objects, so the clearing
            // below also changes the providers the request holds.
            ModelDomains = request.ModelDomains;

            if (ModelDomains != null)
            {
                foreach (ModelDomain domain in ModelDomains)
                {
                    if (domain.ModelDefines != null)
                    {
                        foreach (ModelDefine md in domain.ModelDefines)
                        {
                            ProviderType type = md.GetProviderType();
                            Type t = md.Provider.GetType();
                            foreach (Property it in type.Properties)
                            {
                                // Any property whose code lacks the Setter flag is set to null
                                // through its setter. For example, a property Caption holding
                                // "Sum" without the Setter flag ends up null, while a
                                // Setter-flagged Filter keeps its value.
                                if ((it.PropertyCode & PropertyCode.Setter) != PropertyCode.Setter)
                                {
                                    MethodInfo m = t.GetProperty(it.Name).GetSetMethod();
                                    m.Invoke(md.Provider, new object[] { null });
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
