// Example for 015's data-entry toolbar plug-ins (CaltaFen.ROL.Portal.Modules.ShowGatherDetail): plays the
// portal's data-entry studio, which is not in the tree, for a form type, task, period, unit and selected
// cells (data link ids), plugs in GatherDetailPlugin, TrackDataPlugin and TrackDataDataInputPlugin,
// prints the toolbar items they added, then clicks 公式追溯 and prints what it kept and opened.
// Usage: mono DataInputPluginsExample.exe <form type> <task id> <period> <unit> <cell ids, comma-separated> [connection string]
// The form type is a FormType name or number (ft_FixForm, FloatRelation, Summary, ...); the connection
// string defaults to the ROL database and rol user of schema/setup-mariadb.sh.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using CaltaFen.Nep;
using CaltaFen.Nep.DA;
using CaltaFen.ROL.BLL;
using CaltaFen.ROL.DataAccess.Impl.Formula;
using CaltaFen.ROL.Definitions;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail;
using CaltaFen.ROL.Portal.Modules.ShowGatherDetail.Plugin;
using CaltaFen.ROL.Query.ShowDetail.CS;
using CaltaFen.ROL.Query.ShowDetail.CS.TrackData;
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.DataInput.Plugin;
using CaltaFen.ROL.UI.Plugin;
using MySqlConnector;

namespace DataInputPluginsExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.WriteLine("usage: DataInputPluginsExample <form type> <task id> <period> <unit> <cell ids,...> [connection string]");
                return 1;
            }
            FormType formType = (FormType)Enum.Parse(typeof(FormType), args[0]);
            string connection = args.Length > 5 ? args[5]
                : "Server=localhost;Port=3306;Database=ROL;User ID=rol;Password=rol;AllowUserVariables=true";

            // A request as the site runs one: an HTTP request with its session, and the platform's context
            // over the database with a session of its own (as AppUtils.DoRequest makes it), on the instance
            // given its formula cache (as web/ExtensionModule does at the site's start).
            HttpContext http = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("example", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;
            IContext context = new ContextImpl(new Dao(MySqlConnectorFactory.Instance, connection, DatabaseType.MySql), new KeyValueSession("example"), "example");
            AppUtils.CurrentContext = context;
            Context.GetRolContext(context).Instance.FormulaCache = new FormulaCacheManager();

            TaskDefine task = ViewDefinitionsManagerFactory.NewInstance().GetRuntimeViewController().QueryTaskDefine(int.Parse(args[1]));
            if (task == null)
            {
                Console.WriteLine("no task " + args[1]);
                return 2;
            }
            Studio studio = new Studio(formType, task, args[2], args[3], DataInputCommon.GetEntityFieldKey(context, task.ID, false),
                args[4].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            TrackDataDataInputPlugin trace = new TrackDataDataInputPlugin();
            foreach (IPlugin plugin in new IPlugin[] { new GatherDetailPlugin(), new TrackDataPlugin(), trace })
            {
                plugin.Initialize(context, studio);
                plugin.PlugIn(context, studio);
            }
            Console.WriteLine("toolbar of a {0} form (sent {1} times):", formType, studio.Updates);
            foreach (ToolItem item in studio.Items)
            {
                bool[] state;
                studio.States.TryGetValue(item.Name, out state);
                Console.WriteLine("  {0} {1}: {2}", item.Name, item.Title,
                    state == null ? "no state" : string.Format("visible={0} enabled={1}", state[0], state[1]));
            }

            Console.WriteLine("公式追溯 on cells {0}:", args[4]);
            trace.OnToolItemClick("trackdatadata");
            var kept = (Dictionary<string, List<ShowItem>>)HttpContext.Current.Session["TrackData_SelectedFields"];
            Console.WriteLine("  kept in the session: {0}", kept == null ? "nothing"
                : string.Join(", ", kept.Select(k => k.Key + "=" + string.Join("+", k.Value.Select(s => s.DataLinkId)))));
            return 0;
        }
    }

    /// <summary>
    /// The data-entry studio of both portal generations as it is handed to the plug-ins: a toolbar that
    /// keeps its items, the form type shown, services not yet started, the task, period and unit worked
    /// on, the cells the browser sent as selected; a script or a window it is asked for is printed.
    /// </summary>
    class Studio : IPluggableFormStudioNew, IFormToolBar, IFormSelector, IFormServices,
        IPluggableFormStudio, IPluggableFormServices, IEntitySelector
    {
        public readonly List<ToolItem> Items = new List<ToolItem>();
        public readonly Dictionary<string, bool[]> States = new Dictionary<string, bool[]>();
        public int Updates;

        public Studio(FormType formType, TaskDefine task, string period, string unit, string entityFieldKey, string[] cells)
        {
            ActiveFormType = formType;
            WorkingTask = task;
            WorkPeriod = period;
            EntityData = new Dictionary<string, object> { { "EntityId", unit } };
            EntityKeys = new Dictionary<string, string> { { entityFieldKey, unit } };
            UserData = new Dictionary<string, object>
            {
                { "SelectedFields", cells.Select(c => (object)new Dictionary<string, object> { { "ID", c } }).ToList() }
            };
        }

        public IFormToolBar ToolBar { get { return this; } }
        public IFormSelector FormSelector { get { return this; } }
        IFormServices IPluggableFormStudioNew.Services { get { return this; } }
        IPluggableFormServices IPluggableFormStudio.Services { get { return this; } }
        public IEntitySelector EntitySelector { get { return this; } }

        public void AddItem(ToolItem item, ToolBarItemClick onClick) { Items.Add(item); }
        public void UpdateItemState(string name, bool visible, bool enabled) { States[name] = new[] { visible, enabled }; }
        public void Update() { Updates++; }
        public FormType ActiveFormType { get; private set; }
        public bool Inited { get { return false; } }

        public object UserData { get; private set; }
        public TaskDefine WorkingTask { get; private set; }
        public string WorkPeriod { get; private set; }
        public string DataAreaCode { get { return ""; } }
        public void EvalScript(string script) { Console.WriteLine("  script: " + script); }
        public void OpenWindow(WebWindowDefine window) { Console.WriteLine("  window: {0} {1}", window.Title, window.Url); }

        public object EntityData { get; private set; }
        public IDictionary<string, string> EntityKeys { get; private set; }
    }
}
