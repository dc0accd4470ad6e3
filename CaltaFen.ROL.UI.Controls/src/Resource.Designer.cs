namespace CaltaFen.ROL.UI.Controls
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resource()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CaltaFen.ROL.UI.Controls.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string formScript
        {
            get
            {
                return ResourceManager.GetString("formScript", resourceCulture);
            }
        }

        public static string formStyle
        {
            get
            {
                return ResourceManager.GetString("formStyle", resourceCulture);
            }
        }

        public static string GridExpansion
        {
            get
            {
                return ResourceManager.GetString("GridExpansion", resourceCulture);
            }
        }

        public static string PrintExpansion
        {
            get
            {
                return ResourceManager.GetString("PrintExpansion", resourceCulture);
            }
        }

        public static string TimerExpansion
        {
            get
            {
                return ResourceManager.GetString("TimerExpansion", resourceCulture);
            }
        }

        public static string WebFileUploadExpansion
        {
            get
            {
                return ResourceManager.GetString("WebFileUploadExpansion", resourceCulture);
            }
        }

        public static string WebTableExpansion
        {
            get
            {
                return ResourceManager.GetString("WebTableExpansion", resourceCulture);
            }
        }

        public static string WebToolbarExpansion
        {
            get
            {
                return ResourceManager.GetString("WebToolbarExpansion", resourceCulture);
            }
        }

        public static string WebToolbarExpansion_old
        {
            get
            {
                return ResourceManager.GetString("WebToolbarExpansion_old", resourceCulture);
            }
        }
    }
}
