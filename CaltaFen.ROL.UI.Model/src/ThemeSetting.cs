using System.Configuration;

namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// The theme the site shows (appSetting "Theme"; BaseTheme when unset). Themes are folders
    /// under App_Themes.
    /// </summary>
    public class ThemeSetting
    {
        private ThemeSetting(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public static ThemeSetting CurrentTheme
        {
            get
            {
                string name = ConfigurationManager.AppSettings["Theme"];
                return new ThemeSetting(string.IsNullOrEmpty(name) ? Service.ThemeResourceHandler.BaseTheme : name);
            }
        }
    }
}
