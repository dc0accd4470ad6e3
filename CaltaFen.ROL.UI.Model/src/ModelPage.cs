using System;
using System.Web.UI;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// A page whose models ([UsingModels]) and beans ([UsingBeans]) are declared to the client:
    /// it writes their script types into the page, unless built with writeTypes false.
    /// </summary>
    public class ModelPage : Page
    {
        private readonly bool _writeTypes;

        public ModelPage()
            : this(true)
        {
        }

        public ModelPage(bool writeTypes)
        {
            _writeTypes = writeTypes;
            PreRender += OnModelPagePreRender;
        }

        private void OnModelPagePreRender(object sender, EventArgs e)
        {
            if (_writeTypes)
            {
                string script = BuildScriptForPageService.GetScriptObject(GetType());
                if (script.Length > 0)
                {
                    ClientScript.RegisterStartupScript(typeof(ModelPage), "ModelTypes", script, true);
                }
            }
        }
    }

    /// <summary>
    /// A user control whose models are declared to the client, as ModelPage does for a page.
    /// </summary>
    public class ModelUserControl : UserControl
    {
        public ModelUserControl()
        {
            PreRender += OnModelUserControlPreRender;
        }

        private void OnModelUserControlPreRender(object sender, EventArgs e)
        {
            string script = BuildScriptForPageService.GetScriptObject(GetType());
            if (script.Length > 0)
            {
                Page.ClientScript.RegisterStartupScript(GetType(), "ModelTypes", script, true);
            }
        }
    }
}
