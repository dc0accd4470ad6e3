using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.UI.EntityTree;
using CaltaFen.ROL.UI.Window;
using CaltaFen.ROL.UI.Window.Core;
using CaltaFen.ROL.UI.Window.DataBind;

namespace CaltaFen.ROL.Client.EntityTree
{
    /// <summary>
    /// 未执行任务提示框
    /// </summary>
    public sealed class ModelTaskNoSelect : UIControl
    {
        private IContainer components = null;

        private ProviderSource TaskSelectProvider;

        #region 属性

        public int TaskId { get; set; }
        public string Period { get; set; }
        public string Entity { get; set; }
        public string AreaCode { get; set; }
        public DataInputEntityTreeModel.TaskInfo TaskInfo { get; set; }

        #endregion

        public ModelTaskNoSelect(UIControl parent, int task, string period, string entity, string dataArea)
        {
            InitializeComponent();
            TaskId = task;
            Period = period;
            Entity = entity;
            AreaCode = dataArea;
            SetParentWindow(parent);
            Action("ModelNTaskNoSelect.Submit");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PropertyBinding propertyBinding1 = new PropertyBinding();
            PropertyBinding propertyBinding2 = new PropertyBinding();
            PropertyBinding propertyBinding3 = new PropertyBinding();
            PropertyBinding propertyBinding4 = new PropertyBinding();
            PropertyBinding propertyBinding5 = new PropertyBinding();
            ModelDefine modelDefine1 = new ModelDefine();
            this.TaskSelectProvider = new CaltaFen.ROL.UI.Window.DataBind.ProviderSource(this.components);
            this.SuspendLayout();
            // 
            // TaskSelectProvider
            // 
            propertyBinding1.Control = this;
            propertyBinding1.Member = "TaskId";
            propertyBinding1.Name = "TaskId";
            propertyBinding2.Control = this;
            propertyBinding2.Member = "Period";
            propertyBinding2.Name = "Period";
            propertyBinding3.Control = this;
            propertyBinding3.Member = "Entity";
            propertyBinding3.Name = "Entity";
            propertyBinding4.Control = this;
            propertyBinding4.Member = "AreaCode";
            propertyBinding4.Name = "AreaCode";
            propertyBinding5.Control = this;
            propertyBinding5.Member = "TaskInfo";
            propertyBinding5.Name = "TaskInfo";
            this.TaskSelectProvider.Bindings.Add(propertyBinding1);
            this.TaskSelectProvider.Bindings.Add(propertyBinding2);
            this.TaskSelectProvider.Bindings.Add(propertyBinding3);
            this.TaskSelectProvider.Bindings.Add(propertyBinding4);
            this.TaskSelectProvider.Bindings.Add(propertyBinding5);
            this.TaskSelectProvider.CanSetNull = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            modelDefine1.IsPostBack = false;
            modelDefine1.ModelType = "ModelTTaskNoSelect";
            modelDefine1.Name = "ModelNTaskNoSelect";
            modelDefine1.Provider = this.TaskSelectProvider;
            modelDefine1.ProviderType = "UI.CS.ModelTTaskNoSelect.Provider";
            modelDefine1.References = null;
            modelDefine1.State = CaltaFen.ROL.UI.Window.Core.ModelStateCode.Default;
            this.Models.Add(modelDefine1);
            this.Name = "ModelTaskNoSelect";
            this.Size = new System.Drawing.Size(375, 197);
            this.ResumeLayout(false);
        }
    }
}
