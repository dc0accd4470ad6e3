/*
 * Exchanges panel container state. It holds the full panel list and the changes to apply, namely
 * panels to add, update, or delete by name. It also holds the selected panel, the title display
 * mode, and a command with the panel it targets.
 */
namespace CaltaFen.ROL.UI.Controls
{
    public class WebPanelContainerProvider:IWebPanelContainerProvider
    {
        public PanelDefine[] AllPanelsDefine { get; set; }
        public string[] DeletePanelsName { get; set; }
        public PanelDefine[] AddPanelDefines { get; set; }
        public PanelDefine[] UpdatePanelDefines { get; set; }
        public string SelectedName { get; set; }


        public string CommandName { get; set; }
        public TitleViewMode TitleViewMode { get; set; }
        public string CommandPanelName { get; set; }
    }
}
