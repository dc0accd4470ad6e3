/*
 * Picks how the combined global JavaScript is produced, through the IScriptGetter held in
 * CurrentMode. ReleaseScriptGetter joins the scripts embedded in the Resource table once, in its
 * static constructor, and then hands back the same string on every call. DebugScriptGetter instead
 * rereads a list of script files from disk through ResourceResponseUtil.BuildResource each time it
 * is asked. GlobalScriptResources is the caller, so whatever CurrentMode returns becomes the body
 * of the global script response.
 */
namespace CaltaFen.ROL.UI.ResourceManager
{
    internal static class CompileMode
    {
        /// <summary>
        /// Initialised with the release getter; changing the initializer to new DebugScriptGetter()
        /// switches every GetGlobalScript caller to disk reads. The call arrives through
        /// ResourceManager, so if the global definition keeps Cache true, the first result is still
        /// stored and later disk edits show only after a restart.
        /// </summary>
        internal static  IScriptGetter CurrentMode = new ReleaseScriptGetter();

        #region 编译模式

        internal interface IScriptGetter
        {
            string GetGlobalScript();
        }
        private class DebugScriptGetter : IScriptGetter
        {
            public string GetGlobalScript()
            {
                // Names are resolved against the JavaScriptCode folder that BuildResource builds
                // from the application base directory, and this order is the order of the scripts
                // in the output. A name with no matching file makes File.Open throw, so the whole
                // call fails.
                var files = new string[] { "jquery-1.4.4.js","jquery.extends.js","jquery.layout.js","jquery-ui-1.7.1.custom.js","portal.js","ui.table.api.js","tooltip.js"
                        ,"ui.menu.js","ui.table.js","ui.pagebar.js","ui.tabs.js","ui.tree.js","ui.draw.js","ui.list.js","ui.toolbar_old.js","ui.viewbar.js"
                        ,"ui.dialog.js","ui.sysbar.js","engine.js","model_core.js","jquery.form.js","ui.extends.js","plugin.js","ui.prompt.js","ui.openwindow.js"
                        ,"ui.colorPicker.js","ui.imageshow.js","ui.attachFile.js","print.js","ui.window.js","ui.imgbutton.js","ui.loadingbar.js","htmltree.js"
                        ,"staticentitytree.js","ui.inputtable.js","ui.grid-colorpicker.js","ui.bwindow.js","jquery.alerts.js","ui.minitabs.js","pinyin.js"
                        ,"pdf.js","ui.grid.js","ui.datainputgrid.js","databind.js","jquery.contextmenu.js","jquery.marquee.js","WdatePicker.js" };
                return ResourceResponseUtil.BuildResource(files);

            }

        }

        private class ReleaseScriptGetter : IScriptGetter
        {
            //模块代码
            private static readonly string _modelScript;
            //全局代码
            private static readonly string _globalScript;
            /// <summary>
            /// Runs once, before the type is first used, so the resource lookups and the
            /// concatenation are paid on the first request and the string is then shared by every
            /// later call.
            /// </summary>
            static ReleaseScriptGetter()
            {
                _globalScript = GetGlobalScriptString();
            }

    

            private static string GetGlobalScriptString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Each Resource property does a ResourceManager.GetString lookup. The pieces are
                // appended back to back with no separator, and a missing entry yields null, which
                // Append adds as nothing.
                sb.Append(Resource.jQuery).Append(Resource.jquery_extends)
                    .Append(Resource.jquery_layout)
                    .Append(Resource.jquery_ui)
                    .Append(Resource.portal)
                    .Append(Resource.ui_table_api)
                    .Append(Resource.tooltip)
                    .Append(Resource.ui_menu)
                    .Append(Resource.ui_table)
                    .Append(Resource.ui_pagebar)
                    .Append(Resource.ui_tabs)
                    .Append(Resource.ui_tree)
                    .Append(Resource.ui_draw)
                    .Append(Resource.ui_list)
                    .Append(Resource.ui_toolbar_old)
                    .Append(Resource.ui_viewbar)
                    .Append(Resource.ui_dialog)
                    .Append(Resource.ui_sysbar)
                    .Append(Resource.engine)
                    .Append(Resource.model_core)
                    .Append(Resource.ui_extends)
                    .Append(Resource.jquery_form)
                    .Append(Resource.plugin)
                    .Append(Resource.ui_prompt)
                    .Append(Resource.ui_openwindow)
                    .Append(Resource.ui_colorPicker)
                    .Append(Resource.ui_imageshow)
                    .Append(Resource.ui_attachFile)
                    .Append(Resource.print)
                    .Append(Resource.ui_window)
                    .Append(Resource.ui_imgbutton)
                    .Append(Resource.ui_loadingbar)
                    .Append(Resource.htmltree)
                    .Append(Resource.staticentitytree)
                    .Append(Resource.ui_inputtable)
                    .Append(Resource.ui_grid_colorpicker)
                    .Append(Resource.ui_bwindow)
                    .Append(Resource.jquery_alerts)
                    .Append(Resource.ui_minitabs)
                    .Append(Resource.pinyin)
                    .Append(Resource.pdf)
                    .Append(Resource.ui_grid)
                    .Append(Resource.ui_datainputgrid)
                    .Append(Resource.databind)
                    .Append(Resource.jquery_contextmenu)
                    .Append(Resource.WdatePicker)
                    .Append(Resource.jquery_marquee);
        
          

                return sb.ToString();
            }
            /// <summary>
            ///     获取全局代码
            /// </summary>
            public string GetGlobalScript()
            {
                // Returns the prebuilt string without touching the resources again, so repeated
                // calls cost nothing and all of them get the same instance.
                return _globalScript;
            }
        }
        #endregion 
    }
}
