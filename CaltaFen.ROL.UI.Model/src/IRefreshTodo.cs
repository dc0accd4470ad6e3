using System;
using CaltaFen.Nep;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the handler refresh command.
    /// </summary>
    /// <remarks>
    /// 扩展use_script_file_mapping 到command mode。
    /// 
    /// I.设定在 app_config.js 文件中：
    /// Global.settings.use_script_file_mapping = true
    /// 
    /// II.实现 IRefreshTodo接口，在 refresh 方法中加载待 refresh/replace 的js文件：
    /// 如果发现没有需要加载的公共脚本文件，直接返回 string.Empty.
    /// 否则可以继续使用 LoadJsFileTodo 方法。
    /// ***在这之后，至少要调用一次 BindPaths/BindPath/RedirectToPath.
    /// #####这一点和 LoadJsFileTodo的从 ControllerHelper.Current 取 PageProvider 不同，因为这些 provider
    /// 是运行在客户端实体域内的，而非当前的服务端实体域。
    /// 
    /// III.编写客户端驱动/app_client.js文件：
    /// systemAction.defaultRefreshProvider = 'defaultRefreshProvider'.
    /// registerProvider('defaultRefreshProvider', 'DefaultRefreshProvider');
    /// 以上定义了所有使用客户端公共 refresh provider的调用者返回的provider
    /// spa.addRefreshProvider('DefaultRefreshProvider', function (data, view, container) {
    ///     if (data) {
    ///         var el = document.getElementById(data[0]);
    ///         spa.import({ path: data[0] }, function () {
    ///             if (el) {
    ///                 if (data[1] === 'refresh') {
    ///                     container.parentElement.refresh();
    ///                 }
    ///                 else {
    ///                     // 释放旧的 documentNode，因为在 replace 过程中对节点有 remove 操作.
    ///                     container.parentElement.releaseDomNode();
    ///                     // 可以是完整的 view name, 只要在 library_path 中。
    ///                     container.parentElement.setOption({ 'layer_view': data[1] });
    ///                     container.parentElement.replace();
    ///                 }
    ///             }
    ///         });
    ///     }
    /// });
    /// 
    /// ***注意在 refresh/replace 之前必须调用 releaseDomNode释放旧的节点，因为节点有 remove 操作。
    /// III.1 其他传递参数的方法 - 通过context对象。
    /// 
    /// IV.在控件的 command mode方法实体：
    /// [ModelMethod]
    /// [RefreshGroup(CommonScriptOptionFormat.ON_BEFORE_REPLACE_KEY)]
    /// public string MyModelMethod(Params params) {
    ///     // some action on server side.
    ///     var obj =  new { Status = 0, Data = [1, 2, 3] };
    ///     return JsonConvert.SerializeObject(obj);
    /// }
    /// 
    /// V.在客户端 submit 之前注册 RefreshGroup 上相应的待 refresh 控件动作：
    /// var subData = { ...'params' };
    /// nepFramework.executeJsonP(subData, 'MyControlName.MyModelMethod',
    ///     function (eo) {
    ///         if (eo.result.Status >= 0) {
    ///             system.registerAgentRefreshGroup('test_group', {
    ///                 "dic": {
    ///                     "/m/app/sample_app/55/admin_store/index": "refresh"
    ///                }
    ///            }
    ///         }
    ///  });
    /// 
    /// VI 构造 RefreshProvider
    /// 
    /// VII.实现 IRefreshTodo的代码示例：
    /// 
    /// public sealed class TableListHandler : IRefreshTodo {
    ///     string IRefreshTodo.Refresh(IContext context) {
    ///         var scriptMaster = this.LoadJsFileTodo(ModelSection.PATH_CONFIG_KEYNAME);
    ///         scriptMaster = this.LoadJsFileTodo(ModelSection.PATH_CONFIG_PURCHASEINFO);
    ///         scriptMaster.Client.JsActivityLock();
    ///         scriptMaster.Client.JsActivityDone();
    ///         scriptMaster.Client.JsActivity("ModelContainer_PC", "setCurrReportMode", new ResultTextItem("summary_byday"));
    ///         scriptMaster.Client.JsActivityDone();
    ///         scriptMaster.Client.JsActivityUnLock();
    /// 
    ///         // 很重要，因为我们必须告诉全局（静态）handler - 你需要返回哪个path的script文件内容。
    ///         scriptMaster.RedirectToPath("/m/admin_store/admin_store/index");
    ///         return scriptMaster.GetJsContent();
    ///     }
    /// }
    /// </remarks>
    public interface IRefreshTodo
    {
        /// <summary>
        /// refresh method.
        /// </summary>
        /// <param name="context">the nep context.</param>
        /// <returns>the script text to refresh/replace.</returns>
        string Refresh(IContext context);
    }

    /// <summary>
    /// Pairs a class with one of its methods.
    /// </summary>
    public struct TypeStruct
    {
        /// <summary>
        /// The type that declares or hosts MethodType.
        /// </summary>
        public Type ClassType;
        /// <summary>
        /// Reflection method; no check here ties it to ClassType.
        /// </summary>
        public System.Reflection.MethodInfo MethodType;

    }
}
