// Example for CaltaFen.XBRL.TaxonomyService (035) and CaltaFen.XBRL.TaxonomyBusiness (034): loads a
// taxonomy, or starts a new one, edits it through 034's managers, shows an edit the rules refuse,
// saves it to another folder and prints the roles and elements of the saved copy.
// Usage: mono TaxonomyEditExample.exe <entry.xsd>|--new <name.xsd> <save folder> <role URI> [<element name> <new name>]
using System;
using System.IO;
using System.Linq;
using CaltaFen.XBRL.TaxonomyBusiness;
using CaltaFen.XBRL.TaxonomyService;

namespace TaxonomyEditExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            bool create = args.Length > 0 && args[0] == "--new";
            int at = create ? 1 : 0;
            if (args.Length < at + 3)
            {
                Console.WriteLine("usage: TaxonomyEditExample <entry.xsd>|--new <name.xsd> <save folder> <role URI> [<element name> <new name>]");
                return 1;
            }
            string saveDir = Path.GetFullPath(args[at + 1]);
            // 035 reads its templates and the standard schemas from <AppPath>/Resource.
            Config.AppPath = AppDomain.CurrentDomain.BaseDirectory;
            // 035 asks GetFilePath for another path when a file does not load; none is given.
            Config config = new Config { GetFilePath = url => { Console.WriteLine("cannot load {0}", url); return null; } };
            DTS dts;
            try
            {
                dts = create ? DTS.Create(saveDir, args[1], config) : DTS.Load(Path.GetFullPath(args[0]), config);
            }
            catch (Exception)
            {
                Console.WriteLine("no taxonomy {0}", args[at]);
                return 2;
            }

            RoleTypeManager.AddRoleType(dts, args[at + 2], UsedOn.PresentationLink);
            Console.WriteLine("added role {0}", args[at + 2]);
            if (args.Length > at + 4)
            {
                Element element = dts.ElementList.FirstOrDefault(t => !t.XBRLFile.ReadOnly && t.Name == args[at + 3]);
                string error;
                if (element == null)
                    Console.WriteLine("no element {0}", args[at + 3]);
                else if (!ElementLogic.CheckElementName(dts, element, args[at + 4], false, out error))
                    Console.WriteLine("refused: rename {0} to {1}: {2}", args[at + 3], args[at + 4], error);
                else
                {
                    try
                    {
                        ElementLogic.RelatedChangesName(dts, element, args[at + 4]);
                        Console.WriteLine("renamed element {0} to {1}", args[at + 3], args[at + 4]);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("refused: rename {0} to {1}: {2}", args[at + 3], args[at + 4], ex.Message);
                    }
                }
            }
            // The rules refuse to remove a role type that a link still uses.
            PresentationLink used = dts.PresentationLinkList.FirstOrDefault(t => dts.RoleTypeList.Any(r => r.RoleURI == t.Role));
            if (used != null)
            {
                try
                {
                    RoleTypeManager.RemoveRoleType(dts, used.Role);
                    Console.WriteLine("removed role {0}", used.Role);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("refused: remove role {0}: {1}", used.Role, ex.Message);
                }
            }

            dts.FileManager.SaveAs(saveDir, true);
            string saved = Path.Combine(saveDir, dts.FileManager.PointFile.FileName);
            Console.WriteLine("saved {0}", saved);
            DTS reloaded = DTS.Load(saved, new Config());
            foreach (RoleType role in reloaded.RoleTypeList.Where(t => !t.XBRLFile.ReadOnly))
                Console.WriteLine("role {0} ({1}) used on {2}", role.RoleURI, role.Definition,
                    string.Join(",", role.UsedOnList.Select(t => t.Text)));
            foreach (Element element in reloaded.ElementList.Where(t => !t.XBRLFile.ReadOnly))
                Console.WriteLine("element {0} id {1} {2} {3}", element.Name, element.Id, element.Type, element.PeriodType);
            return 0;
        }
    }
}
