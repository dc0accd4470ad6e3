/*
 * Adds a "数据追溯" button to the studio toolbar when the plug-in loads. The button is made hidden and
 * disabled when the active form is a summary, analysis or outline form, and visible and enabled
 * for any other form. Initialize and PlugOut do nothing, so the button is never removed here.
 */
using CaltaFen.ROL.UI.DataInput.Plugin;
using CaltaFen.ROL.UI.Plugin;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.Nep;

namespace CaltaFen.ROL.Query.ShowDetail.CS.TrackData {
    public class TrackDataPlugin:IPlugin {

        private IContext _context;
        private IPluggableFormStudioNew _studio;

        public void PlugIn(CaltaFen.Nep.IContext context, IStudio studio) {
            this._context = context;
            // The cast throws if the studio does not implement IPluggableFormStudioNew, and in
            // that case no button is added.
            this._studio = (IPluggableFormStudioNew)studio;
            CaltaFen.ROL.UI.Controls.ToolItem item = new ToolItem();
            // This name is the key that UpdateItemState uses below, so the two must stay
            // identical.
            item.Name = "DataBrowse_TrackData";
            item.Title = "数据追溯";
            item.Target = "form";
            item.SubGroup = "Group_Advanced";
            item.ImageCssClass = "datainput datainput-analysisfmlview";
            item.SubGroupTitle = "高级";
            item.Style = "defaultGroupStyle";
            item.Group = "Group_DeleteTable";
            item.Order = "6";
            this._studio.ToolBar.AddItem(item, null);
            if (this._studio.FormSelector.ActiveFormType == FormType.Summary || 
                this._studio.FormSelector.ActiveFormType == FormType.Analysis ||
                this._studio.FormSelector.ActiveFormType == FormType.Outline) {
                //不可见，不可用
                this._studio.ToolBar.UpdateItemState("DataBrowse_TrackData", false, false); ;
            } else {
                this._studio.ToolBar.UpdateItemState("DataBrowse_TrackData", true, true);//可见可用
            }
            // An explicit toolbar refresh happens only while studio services are not yet
            // initialized.
            if(!this._studio.Services.Inited ){
                this._studio.ToolBar.Update();
            }
        }

        public void Initialize(CaltaFen.Nep.IContext context ,IStudio studio) {
        }

        public void PlugOut(CaltaFen.Nep.IContext context, IStudio studio) {
        }
    }
}
