/*
 * Describes popup windows and the providers and message that carry them. WebWindowDefine holds a
 * window's URL, target model and dialog options, and its constructors fill in the same defaults:
 * 500 by 500, centered, z-index 1000 and minimums of 150. WebWindowManagerProvider exposes an
 * array of such definitions, and MSGWindowOpen wraps one definition together with a type-name
 * string. The three shorter constructors chain to the eight-argument one, which defaults scope to
 * PrivateRelated and domains and close domain to null.
 */
using System;
using System.Collections.Generic;
using CaltaFen.ROL.UI.Model.Types;
using CaltaFen.ROL.UI.Model;
using CaltaFen.ROL.UI.Model.Util;
using CaltaFen.ROL.UI.Controls.Html;
using CaltaFen.ROL.UI.Model.Common;

namespace CaltaFen.ROL.UI.Controls
{
    public class WebWindowDefine
    {
        public string Url { get; set; }

        public string ModelName { get; set; }

        public string ModelType { get; set; }

        public Model.Model.ScopeCode Scope { get; set; }

        /// <summary>
        /// The eight-argument constructor assigns a string to this property, so it depends on a
        /// conversion from string to JsonArray.
        /// </summary>
        public JsonArray Domains { get; set; }

        public string Title { get; set; }

        public bool Modal { get; set; }

        /// <summary>
        /// A public field rather than a property; it starts true and no constructor changes it.
        /// </summary>
        public bool useCache = true;

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 在创建时自动打开对话框,如果为false,则需要自行调用UI控件的'open'方法
        /// </summary>
        public bool AutoOpen { get; set; }
        /// <summary>
        /// uses the bgiframe plugin to fix IE z-index issues, requires plugin (http://plugins.jquery.com/project/bgiframe)
        /// </summary>
        public bool Bgiframe { get; set; }

        /// <summary>
        /// 特定键如	'Esc'	键将自动关闭的对话框,设置为0禁用
        /// </summary>
        public bool CloseOnEscape { get; set; }
        /// <summary>
        /// 关闭按钮的文本，注意：关闭按钮的文本将被本地化，无需人工设定
        /// </summary>
        public string CloseText { get; set; }

        /// <summary>
        /// 在对话框的UI容器类将被给定的课，中间用空格分隔类名。
        /// </summary>
        public string DialogClass { get; set; }

        /// <summary>
        /// 如果为true,则对话框可以通过拖动标题进行移动,需要'ui.dialog'依赖
        /// </summary>
        public bool Draggable { get; set; }
        /// <summary>
        /// 对话框的最大高度,必须是值为number型
        /// </summary>
        public bool MaxHeight { get; set; }

        /// <summary>
        /// 对话框的最大宽度, must be a numeric
        /// </summary>
        public bool MaxWidth { get; set; }
        /// <summary>
        /// 最小高度
        /// </summary>
        public int MinHeight { get; set; }
        /// <summary>
        /// 最小宽度
        /// </summary>
        public int MinWidth { get; set; }

        /// <summary>
        /// 新窗口的中央显示
        /// ’center’, ‘left’, ‘right’, ‘top’, ‘bottom’
        /// </summary>
        public string Position { get; set; }
        /// <summary>
        /// 整体对话框可以调整大小，需要’ui.dialog’插件
        /// </summary>
        public bool Resizable { get; set; }

        /// <summary>
        /// 窗口是否放在最前端显示
        /// </summary>
        public bool Stack { get; set; }
        /// <summary>
        /// 指定一个窗口Z序的初始值
        /// </summary>
        public int ZIndex { get; set; }

        /// <summary>
        /// 是否最大化显示
        /// </summary>
        public bool FullScreen { get; set; }

        /// <summary>
        /// 请求窗口时候的参数
        /// </summary>
        public Dictionary<string, object> UrlParams { get; set; }

        /// <summary>
        /// 自动打开window对应的任务栏
        /// </summary>
        public bool IsShowTask { get; set; }

        /// <summary>
        /// 是否可以通过任务栏打开窗口
        /// </summary>
        public bool IsTaskBarCanClick { get; set; }

        /// <summary>
        /// 窗口底部按钮组，格式为HTML，不设置时不显示
        /// </summary>
        public string Buttons { get; set; }

        /// <summary>
        /// 是否需求浏览器的完全支持
        /// ActiveX/DOM操作/JScript脚本执行
        /// </summary>
        public bool Browser { get; set; }

              
        /// <summary>
        /// 关闭提示
        /// </summary>
        public string CloseDomain { get; set; }

        /// <summary>
        /// 窗口单例的唯一标记
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The parameterless form is modal, auto-opening, draggable and closes on Escape, at 500 by
        /// 500 with minimums of 150, z-index 1000, centered, with an empty title and buttons and
        /// the close text 'close'. Resizable and IsShowTask stay false, and Url, ModelName,
        /// ModelType, Domains, UrlParams, CloseDomain and Name stay null.
        /// </summary>
        public WebWindowDefine()
        {
            this.ZIndex = 1000;
            this.Stack = true;
            this.Position = "center";
            this.MinWidth = 150;
            this.MinHeight = 150;
            this.Draggable = true;
            this.DialogClass = "";
            this.CloseText = "close";
            this.CloseOnEscape = true;
            this.Bgiframe = true;
            this.AutoOpen = true;
            this.Modal = true;
            this.Height = 500;
            this.Width = 500;
            this.Title = "";
            this.FullScreen = false;
            this.Buttons = "";
            this.Browser = false;
            this.IsTaskBarCanClick = true;
        }

        /// <summary>
        /// Sets the same option defaults as the parameterless constructor but takes title and modal
        /// from the arguments. It stores modelType as the string returned by TypeUtil.GetTypeName,
        /// not as the Type itself.
        /// </summary>
        public WebWindowDefine(string title, string url, bool modal, string modelName, Type modelType, Model.Model.ScopeCode scope, string domains, string closeDomain)
        {
            this.ZIndex = 1000;
            this.Stack = true;
            this.Position = "center";
            this.MinWidth = 150;
            this.MinHeight = 150;
            this.Draggable = true;
            this.DialogClass = "";
            this.CloseText = "close";
            this.CloseOnEscape = true;
            this.Bgiframe = true;
            this.AutoOpen = true;
            this.Height = 500;
            this.Width = 500;
            this.Url = url;
            this.ModelName = modelName;
            this.Scope = scope;
            this.Domains = domains;
            this.CloseDomain = closeDomain;
            this.ModelType = TypeUtil.GetTypeName(modelType);
            this.FullScreen = false;
            this.Title = title;
            this.Modal = modal;
            this.Buttons = "";
            this.Browser = false;
            this.IsTaskBarCanClick = true;
        }

        /// <summary>
        /// Passes null for domains and close domain.
        /// </summary>
        public WebWindowDefine(string title, string url, bool modal, string modelName, Type modelType, Model.Model.ScopeCode scope)
            : this(title, url, modal, modelName, modelType, scope, null, null) { }
        /// <summary>
        /// Scope defaults to PrivateRelated.
        /// </summary>
        public WebWindowDefine(string title, string url, bool modal, string modelName, Type modelType)
            : this(title, url, modal, modelName, modelType, Model.Model.ScopeCode.PrivateRelated, null, null) { }
        /// <summary>
        /// Creates a window from title, URL and modality only, passing null for both the model name
        /// and the model type.
        /// </summary>
        public WebWindowDefine(string title, string url, bool modal)
            : this(title, url, modal, null, null, Model.Model.ScopeCode.PrivateRelated, null, null) { }
    }

    /// <summary>
    /// Provider holding one EvalScript string; it has the same shape as WebWindowProvider in the
    /// New namespace.
    /// </summary>
    public class WebWindowProvider : IWebWindowProvider
    {
        public string EvalScript { get; set; }

    }

    /// <summary>
    /// Holds the window definitions as an array, which is null until assigned.
    /// </summary>
    public class WebWindowManagerProvider : IWebWindowManagerProvider
    {

        public WebWindowDefine[] Windows { get; set; }
    }

    /// <summary>
    /// A serializable message that carries one WebWindowDefine.
    /// </summary>
    [Serializable]
    public class MSGWindowOpen
    {
        public WebWindowDefine Define { get; private set; }

        /// <summary>
        /// Type.ToString returns the full name, CaltaFen.ROL.UI.Controls.MSGWindowOpen.
        /// </summary>
        public static string MsgTypeStr
        {
            get { return typeof(MSGWindowOpen).ToString(); }
        }

        public MSGWindowOpen(WebWindowDefine define)
        {
            Define = define;
        }

        /// <summary>
        /// Leaves Define null; its setter is private, so only the other constructor sets it.
        /// </summary>
        public MSGWindowOpen() { }
    }
}
