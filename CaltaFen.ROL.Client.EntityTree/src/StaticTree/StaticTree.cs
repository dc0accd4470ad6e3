/*
 * Requests an entity's tree as a script string through the bound provider model, and strips any
 * _keysArray segment from it before returning it.
 */
using System;
using System.Text.RegularExpressions;
using CaltaFen.ROL.UI.Window;


namespace CaltaFen.ROL.Client.EntityTree.StaticTree
{
    public partial class StaticTree : UIControl
    {
        public StaticTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取实体的树形结构
        /// </summary>

        public string GetEntityStr(int entityViewId, string curPeriod, int operation) 
        {
            // These properties are bound to the provider's inputs, so they must be set before the
            // action runs.
            EntityID = entityViewId;
            CurPeriod = curPeriod;
            Operation = operation;
            Action("ModelNStaticTree.GetJS");

            // The greedy pattern removes everything from ",_keysArray:[" to the last "]" on that
            // line.
            Regex regex = new Regex(KeyArrayRegex);
            if (regex.IsMatch(JsStr))
            {
                JsStr = regex.Replace(JsStr, string.Empty);
            }
            return JsStr; 
        }

        public string JsStr { get; set; }
        public int EntityID { get; set; }
        public string CurPeriod { get; set; }
        public int Operation { get; set; }
    }
}
