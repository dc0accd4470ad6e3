/*
 * Serves a user control on its own and runs named controller methods for HTTP requests.
 * WebUserControlService is a page: it turns a request path ending in "_UserControl.axd" into a
 * ".ascx" path, loads that control on Load and places it in a form that writes no form tags, so
 * only the control's markup is sent. View state is turned off on both the page and the form.
 * EasyServiceHandler reads ControllerType and MethodType from the request and finds a class/method
 * pair in ControllerTypeRegistory. It calls the method on a new instance with the request and
 * context, then writes the result's text.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using CaltaFen.Nep.Web;

namespace CaltaFen.ROL.UI.Model.Service
{
    /// <summary>
    /// 为了HttpContext在resx文件中可以获取到session对象，需要实现IRequiresSessionState接口
    /// </summary>
    public class WebUserControlService :ModelPage, IRequiresSessionState
    {
        /// <summary>
        /// Passes false to the ModelPage base constructor. Builds the form and wires the handlers
        /// before the page lifecycle starts, so PreInit and Load find them attached.
        /// </summary>
        public WebUserControlService():base(false)
        {
            var form=new NullForm { ID = "form1" };
            Controls.Add(form);
            Load += WebUserControlServiceLoad;
            form.EnableViewState = false;
            base.PreInit += WebUserControlServiceInit;
        }

        private void WebUserControlServiceInit(object sender, EventArgs e)
        {
            this.EnableViewState = false;
        }

        
        void WebUserControlServiceLoad(object sender, EventArgs e)
        {
            // Maps the handler path to the control file, e.g. "/pages/Grid_UserControl.axd"
            // becomes "/pages/Grid.ascx". Replace changes every occurrence in the path.
            var control = base.LoadControl(Request.Path.Replace("_UserControl.axd", ".ascx"));
            // Gives the control a new GUID as its ID on each load.
            control.ID = Guid.NewGuid().ToString();
            Form.Controls.Add(control);
        }

        /// <summary>
        /// Skips the opening and closing form tags while still rendering the form's children.
        /// </summary>
        public class NullForm : HtmlForm
        {
            protected override void RenderBeginTag(HtmlTextWriter writer)
            {

            }

            protected override void RenderEndTag(HtmlTextWriter writer)
            {

            }


        }
    }

    /// <summary>
    /// 提供简单的数据服务操作
    /// </summary>
    public class EasyServiceHandler : HttpHandler
    {

        /// <summary>
        /// True lets ASP.NET reuse one handler instance across requests. This class keeps no
        /// per-request fields.
        /// </summary>
        public override bool IsReusable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 处理外部请求
        /// </summary>
        /// <param name="context"></param>
        /// <param name="httpContext"></param>
        protected override void ProcessRequest(CaltaFen.Nep.IContext context, HttpContext httpContext)
        {
            //在有效的操作数据类型配置中找操作类
            if (string.IsNullOrEmpty(httpContext.Request["ControllerType"]) || 
                string.IsNullOrEmpty(httpContext.Request["MethodType"])) {
                string res = @"{
                            success:false,
                            result:'没有ControllerType或MethodType'
                        }";
                httpContext.Response.Write(res);
                return;
            }
            var controllerType = Convert.ToString(httpContext.Request["ControllerType"]);
            var methodType = Convert.ToString(httpContext.Request["MethodType"]);
            // The registry key is "ControllerType/MethodType". If either half of the pair is null,
            // nothing is written.
            var typeStruct = ControllerTypeRegistory.FindType(controllerType+"/"+methodType);
            //如果存在控制器和方法
            if (null != typeStruct.ClassType && null != typeStruct.MethodType) {
                try {
                    // Activator.CreateInstance needs a public parameterless constructor. A new
                    // controller is created for each request.
                    object controller = Activator.CreateInstance(typeStruct.ClassType);
                    //执行控制器的对应方法
                    object result = typeStruct.MethodType.Invoke(controller, new object[] {
                        //添加上下文参数
                        httpContext.Request,context
                    });
                    if(null == result)
                    {
                        httpContext.Response.Write("");
                    }else {

                        httpContext.Response.Write(result.ToString());
                    }
                } catch (Exception ex) {
                    // Passes the exception to the context, then answers with a failure object.
                    context.MarkException(ex);
                    var sb = new System.Text.StringBuilder();
                    sb.AppendLine("{");
                    sb.AppendLine("success:false,");
                    sb.AppendFormat("result:'{0}'",ex.InnerException.Message);
                    sb.AppendLine("}");
                    httpContext.Response.Write(sb.ToString());
                }
            }
        }
    }
}
