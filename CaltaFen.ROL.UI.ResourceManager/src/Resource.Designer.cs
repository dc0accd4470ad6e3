namespace CaltaFen.ROL.UI.ResourceManager
{

    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resource
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }

        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager templ = new global::System.Resources.ResourceManager("CaltaFen.ROL.UI.ResourceManager.Resource", typeof(Resource).Assembly);
                    resourceMan = templ;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            [global::System.Diagnostics.DebuggerStepThroughAttribute()]
            get
            {
                return resourceCulture;
            }
            [global::System.Diagnostics.DebuggerStepThroughAttribute()]
            set
            {
                resourceCulture = value;
            }
        }

        public static string databind
        {
            get
            {
                return ResourceManager.GetString("databind", resourceCulture);
            }
        }

        public static string engine
        {
            get
            {
                return ResourceManager.GetString("engine", resourceCulture);
            }
        }

        public static string htmltree
        {
            get
            {
                return ResourceManager.GetString("htmltree", resourceCulture);
            }
        }

        public static string jQuery {
            get {
                return ResourceManager.GetString("jQuery", resourceCulture);
            }
        }

        public static string jquery_alerts
        {
            get
            {
                return ResourceManager.GetString("jquery_alerts", resourceCulture);
            }
        }

        public static string jquery_contextmenu
        {
            get
            {
                return ResourceManager.GetString("jquery_contextmenu", resourceCulture);
            }
        }

        public static string jquery_extends
        {
            get
            {
                return ResourceManager.GetString("jquery_extends", resourceCulture);
            }
        }

        public static string jquery_form
        {
            get
            {
                return ResourceManager.GetString("jquery_form", resourceCulture);
            }
        }

        public static string jquery_layout
        {
            get
            {
                return ResourceManager.GetString("jquery_layout", resourceCulture);
            }
        }

        public static string jquery_marquee
        {
            get
            {
                return ResourceManager.GetString("jquery_marquee", resourceCulture);
            }
        }

        public static string jquery_ui
        {
            get
            {
                return ResourceManager.GetString("jquery_ui", resourceCulture);
            }
        }

        public static string model_core
        {
            get
            {
                return ResourceManager.GetString("model_core", resourceCulture);
            }
        }

        public static string ModelCoreHtml
        {
            get
            {
                return ResourceManager.GetString("ModelCoreHtml", resourceCulture);
            }
        }

        public static string pdf
        {
            get
            {
                return ResourceManager.GetString("pdf", resourceCulture);
            }
        }

        public static string pinyin
        {
            get
            {
                return ResourceManager.GetString("pinyin", resourceCulture);
            }
        }

        public static string plugin
        {
            get
            {
                return ResourceManager.GetString("plugin", resourceCulture);
            }
        }

        public static string portal {
            get {
                return ResourceManager.GetString("portal", resourceCulture);
            }
        }

        public static string print
        {
            get
            {
                return ResourceManager.GetString("print", resourceCulture);
            }
        }

        public static string staticentitytree {
            get {
                return ResourceManager.GetString("staticentitytree", resourceCulture);
            }
        }

        public static string tooltip
        {
            get
            {
                return ResourceManager.GetString("tooltip", resourceCulture);
            }
        }

        public static string TreeControl {
            get {
                return ResourceManager.GetString("TreeControl", resourceCulture);
            }
        }

        public static string ui_attachFile {
            get {
                return ResourceManager.GetString("ui_attachFile", resourceCulture);
            }
        }

        public static string ui_bwindow {
            get {
                return ResourceManager.GetString("ui_bwindow", resourceCulture);
            }
        }

        public static string ui_colorPicker {
            get {
                return ResourceManager.GetString("ui_colorPicker", resourceCulture);
            }
        }

        public static string ui_datainputgrid {
            get {
                return ResourceManager.GetString("ui_datainputgrid", resourceCulture);
            }
        }

        public static string ui_dialog {
            get {
                return ResourceManager.GetString("ui_dialog", resourceCulture);
            }
        }

        public static string ui_draw {
            get {
                return ResourceManager.GetString("ui_draw", resourceCulture);
            }
        }

        public static string ui_extends {
            get {
                return ResourceManager.GetString("ui_extends", resourceCulture);
            }
        }

        public static string ui_grid {
            get {
                return ResourceManager.GetString("ui_grid", resourceCulture);
            }
        }

        public static string ui_grid_colorpicker {
            get {
                return ResourceManager.GetString("ui_grid_colorpicker", resourceCulture);
            }
        }

        public static string ui_imageshow {
            get {
                return ResourceManager.GetString("ui_imageshow", resourceCulture);
            }
        }

        public static string ui_imgbutton {
            get {
                return ResourceManager.GetString("ui_imgbutton", resourceCulture);
            }
        }

        public static string ui_inputtable {
            get {
                return ResourceManager.GetString("ui_inputtable", resourceCulture);
            }
        }

        public static string ui_list {
            get {
                return ResourceManager.GetString("ui_list", resourceCulture);
            }
        }

        public static string ui_loadingbar {
            get {
                return ResourceManager.GetString("ui_loadingbar", resourceCulture);
            }
        }

        public static string ui_menu {
            get {
                return ResourceManager.GetString("ui_menu", resourceCulture);
            }
        }

        public static string ui_minitabs {
            get {
                return ResourceManager.GetString("ui_minitabs", resourceCulture);
            }
        }

        public static string ui_openwindow {
            get {
                return ResourceManager.GetString("ui_openwindow", resourceCulture);
            }
        }

        public static string ui_pagebar {
            get {
                return ResourceManager.GetString("ui_pagebar", resourceCulture);
            }
        }

        public static string ui_prompt {
            get {
                return ResourceManager.GetString("ui_prompt", resourceCulture);
            }
        }

        public static string ui_sysbar {
            get {
                return ResourceManager.GetString("ui_sysbar", resourceCulture);
            }
        }

        public static string ui_table {
            get {
                return ResourceManager.GetString("ui_table", resourceCulture);
            }
        }

        public static string ui_table_api {
            get {
                return ResourceManager.GetString("ui_table_api", resourceCulture);
            }
        }

        public static string ui_tabs {
            get {
                return ResourceManager.GetString("ui_tabs", resourceCulture);
            }
        }

        public static string ui_toolbar {
            get {
                return ResourceManager.GetString("ui_toolbar", resourceCulture);
            }
        }

        public static string ui_toolbar_old {
            get {
                return ResourceManager.GetString("ui_toolbar_old", resourceCulture);
            }
        }

        public static string ui_tree {
            get {
                return ResourceManager.GetString("ui_tree", resourceCulture);
            }
        }

        public static string ui_viewbar {
            get {
                return ResourceManager.GetString("ui_viewbar", resourceCulture);
            }
        }

        public static string ui_window {
            get {
                return ResourceManager.GetString("ui_window", resourceCulture);
            }
        }

        public static string UploadFileHtml {
            get {
                return ResourceManager.GetString("UploadFileHtml", resourceCulture);
            }
        }

        public static string WdatePicker {
            get {
                return ResourceManager.GetString("WdatePicker", resourceCulture);
            }
        }

        public static string WebChartControl {
            get {
                return ResourceManager.GetString("WebChartControl", resourceCulture);
            }
        }

        public static string WebDataSetControl {
            get {
                return ResourceManager.GetString("WebDataSetControl", resourceCulture);
            }
        }

        public static string WebFormControl {
            get {
                return ResourceManager.GetString("WebFormControl", resourceCulture);
            }
        }

        public static string WebListControl {
            get {
                return ResourceManager.GetString("WebListControl", resourceCulture);
            }
        }

        public static string WebMenuControl {
            get {
                return ResourceManager.GetString("WebMenuControl", resourceCulture);
            }
        }

        public static string WebPanelContainerControl {
            get {
                return ResourceManager.GetString("WebPanelContainerControl", resourceCulture);
            }
        }

        public static string WebPanelControl {
            get {
                return ResourceManager.GetString("WebPanelControl", resourceCulture);
            }
        }

        public static string WebTabControl {
            get {
                return ResourceManager.GetString("WebTabControl", resourceCulture);
            }
        }

        public static string WebTreeControl {
            get {
                return ResourceManager.GetString("WebTreeControl", resourceCulture);
            }
        }

        public static string WebWindowManager {
            get {
                return ResourceManager.GetString("WebWindowManager", resourceCulture);
            }
        }
    }
}
