namespace CaltaFen.ROL.Client.EntityTree.StaticTree
{
    partial class StaticTree
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding1 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding2 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding3 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.DataBind.PropertyBinding propertyBinding4 = new CaltaFen.ROL.UI.Window.DataBind.PropertyBinding();
            CaltaFen.ROL.UI.Window.Core.ModelDefine modelDefine1 = new CaltaFen.ROL.UI.Window.Core.ModelDefine();
            this.providerSource1 = new CaltaFen.ROL.UI.Window.DataBind.ProviderSource(this.components);
            this.SuspendLayout();
            // 
            // providerSource1
            // 
            propertyBinding1.Control = this;
            propertyBinding1.Member = "JsStr";
            propertyBinding1.Name = "ProviderValue";
            propertyBinding2.Control = this;
            propertyBinding2.Member = "EntityID";
            propertyBinding2.Name = "ProviderEntityID";
            propertyBinding3.Control = this;
            propertyBinding3.Member = "CurPeriod";
            propertyBinding3.Name = "CurPeriod";
            propertyBinding4.Control = this;
            propertyBinding4.Member = "Operation";
            propertyBinding4.Name = "Operation";
            this.providerSource1.Bindings.Add(propertyBinding1);
            this.providerSource1.Bindings.Add(propertyBinding2);
            this.providerSource1.Bindings.Add(propertyBinding3);
            this.providerSource1.Bindings.Add(propertyBinding4);
            this.providerSource1.CanSetNull = false;
            // 
            // StaticTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            modelDefine1.IsPostBack = false;
            modelDefine1.ModelType = "ModelTStaticTree";
            modelDefine1.Name = "ModelNStaticTree";
            modelDefine1.Provider = this.providerSource1;
            modelDefine1.ProviderType = "UI.CS.StaticTree.Provider";
            modelDefine1.References = null;
            modelDefine1.State = CaltaFen.ROL.UI.Window.Core.ModelStateCode.None;
            this.Models.Add(modelDefine1);
            this.Name = "StaticTree";
            this.Size = new System.Drawing.Size(226, 106);
            this.ResumeLayout(false);

        }

        #endregion

        private CaltaFen.ROL.UI.Window.DataBind.ProviderSource providerSource1;

        public const string KeyArrayRegex = @",_keysArray:\[.*\]";
    }
}
