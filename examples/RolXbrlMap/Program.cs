// Example for CaltaFen.ROL.XBRL.Common (022): ReflectDocHelper turns a ROL taxonomy into the mapping
// xml and the layout ini that 026 (CaltaFen.ROL.XBRL.MiddleDataInstance) reads.
// Usage: mono RolXbrlMapExample.exe <taxonomy.xsd> <out map.xml> <out layout.ini> [<period rule>]
// Every cell is mapped, as the mapping editor would, to a column of the middle data for the period
// rule given (0, the default, is the row's own period; -1 the one before).
using System;
using System.Collections.Specialized;
using System.Text;
using System.Xml;
using CaltaFen.JavaLib.text;
using CaltaFen.ROL.XBRL.Common.ReflectHelper;

namespace RolXbrlMapExample
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("usage: RolXbrlMapExample <taxonomy.xsd> <out map.xml> <out layout.ini> [<period rule>]");
                return 1;
            }
            string rule = args.Length > 3 ? args[3] : "0";
            var helper = new ReflectDocHelper();
            Content content;
            try
            {
                content = helper.Init(args[0]);
            }
            catch (Exception ex)
            {
                // Init passes its failure on as one message holding the whole original exception.
                Console.WriteLine("error: " + ex.Message.Split('\n')[0].Trim());
                return 2;
            }
            Console.WriteLine("namespace: " + content.nameSpace);
            foreach (Role role in content.role.Values)
            {
                Console.WriteLine("role {0}: {1}", role.key, role.roleName);
                foreach (FormInfo form in role.form)
                {
                    Console.WriteLine("  form {0}", form.formId);
                    if (form.Link == null) continue;
                    foreach (Link link in form.Link)
                    {
                        Console.WriteLine("    [{0},{1}] {2} {3} {4} default={5}", link.row, link.col, link.key,
                            link.element.type, link.element.periodType, link.isDefault);
                        link.zbItem.key = "[" + link.key + "," + rule + "]";
                    }
                }
            }
            helper.SaveXml(args[1]);
            helper.SaveIni(args[2], content);

            var template = new XmlDocument();
            template.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(content.instanceInfo)).TrimStart('\uFEFF'));
            Console.WriteLine("map {0}, instance template's schemaRef: {1}", args[1],
                template.GetElementsByTagName("link:schemaRef")[0].Attributes["xlink:href"].Value);
            // The middle data <role key>.txt holds per row: entity, period, then these columns.
            var ini = new IniFiles(args[2]);
            foreach (Role role in content.role.Values)
            {
                var columns = new StringCollection();
                ini.ReadSection(role.key, columns);
                string[] names = new string[columns.Count];
                columns.CopyTo(names, 0);
                Console.WriteLine("layout {0} [{1}]: entity, period, {2}", args[2], role.key, string.Join(", ", names));
            }
            return 0;
        }
    }
}
