/*
 * Runs named actions of server-side models from a WinForms user control and shows child controls
 * in modal forms. Action splits its argument at the last dot and finds the model on this control
 * or, failing that, up its ParentWindow chain. It then sends the values from the model's Provider
 * to ModelClient.Call and hands the result back to the same Provider. OpenModalForm makes this
 * control the ParentWindow of a child UIControl that has none, so the child's actions can reach
 * this control's models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaltaFen.ROL.UI.Window.Core;

namespace CaltaFen.ROL.UI.Window
{
    /// <summary>
    /// 客户端界面控件的基类：控件的 Models 以名字执行服务端模型的动作（Action），
    /// 动作前后通过各模型的 ProviderSource 交换绑定的属性值；OpenModalForm 以模态窗体打开子界面。
    /// </summary>
    public class UIControl : UserControl
    {
        /// <summary>
        /// Created once per control and never replaced; callers fill it in place through the Models
        /// getter.
        /// </summary>
        private readonly ModelDefineCollection _models = new ModelDefineCollection();

        /// <summary>
        /// Kept out of the property grid and out of designer-generated code, so the designer does
        /// not serialize the collection.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ModelDefineCollection Models
        {
            get { return _models; }
        }

        /// <summary>
        /// 父界面：本控件的模型找不到时到父界面中找
        /// </summary>
        [Browsable(false)]
        public UIControl ParentWindow { get; private set; }

        public void SetParentWindow(UIControl parent)
        {
            ParentWindow = parent;
        }

        /// <summary>
        /// 执行模型动作，形如 "ModelNEntityTree.LoadRoot"：模型名在前，动作名在后。
        /// </summary>
        public void Action(string action)
        {
            // Splitting at the last dot lets the model name itself hold dots: "A.B.Load" gives
            // model "A.B" and action "Load". No dot, or a dot at the start or end, leaves an empty
            // part and is rejected.
            int dot = action.LastIndexOf('.');
            if (dot <= 0 || dot == action.Length - 1)
            {
                throw new ArgumentException("模型动作应为 模型名.动作名：" + action, "action");
            }
            string modelName = action.Substring(0, dot);
            ModelDefine model = FindModel(modelName);
            if (model == null)
            {
                throw new InvalidOperationException("控件 " + Name + " 没有模型 " + modelName);
            }
            // The call runs on the model's type with the provider's current values. SetValues then
            // gets the full action string, not just the action name.
            Dictionary<string, object> values = model.Provider.GetValues();
            Dictionary<string, object> result = ModelClient.Call(model.ModelType, action.Substring(dot + 1), values);
            model.Provider.SetValues(action, result);
        }

        private ModelDefine FindModel(string name)
        {
            // The nearest control wins: a model on this control hides a model of the same name on
            // any parent window.
            for (UIControl control = this; control != null; control = control.ParentWindow)
            {
                ModelDefine model = control.Models.Find(name);
                if (model != null)
                {
                    return model;
                }
            }
            return null;
        }

        /// <summary>
        /// 关闭本控件所在的窗体
        /// </summary>
        public void FormClose()
        {
            Form form = FindForm();
            if (form != null)
            {
                form.Close();
            }
        }

        /// <summary>
        /// 以模态窗体显示 control，返回窗体的 DialogResult
        /// </summary>
        public DialogResult OpenModalForm(Control control, string title, FormBorderStyle borderStyle)
        {
            UIControl child = control as UIControl;
            // A ParentWindow that is already set is kept, so a reused control keeps its first
            // parent.
            if (child != null && child.ParentWindow == null)
            {
                child.SetParentWindow(this);
            }
            using (Form form = new Form())
            {
                form.Text = title;
                form.FormBorderStyle = borderStyle;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                // The form fits the control's current size, but is never smaller than 100 by 50.
                form.ClientSize = new Size(Math.Max(control.Width, 100), Math.Max(control.Height, 50));
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
                DialogResult result = form.ShowDialog(FindForm());
                // Removing the control before the using block disposes the form keeps the control
                // from being disposed with it, so the caller can show it again.
                form.Controls.Remove(control);
                return result;
            }
        }
    }
}
