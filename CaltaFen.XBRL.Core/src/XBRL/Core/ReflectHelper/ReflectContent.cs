namespace CaltaFen.XBRL.Core.ReflectHelper
{
    using System.Collections.Generic;

    /// <summary>
    /// The whole mapping document (map.xml): the taxonomy namespace, the Base64 instance, and the
    /// roles keyed by role key.
    /// </summary>
    public class ReflectContent
    {
        public string NameSpace { get; set; }

        public string InstanceInfo { get; set; }

        public Dictionary<string, Role> Role { get; set; }
    }

    /// <summary>
    /// One report role. Key is the cleaned, unique identifier used for matching and as the INI
    /// section name; RoleName keeps the role URI.
    /// </summary>
    public class Role
    {
        public string Key { get; set; }

        public string RoleName { get; set; }

        public string RoleTitle { get; set; }

        public string Segment { get; set; }

        public string Decimals { get; set; }

        public string Precision { get; set; }

        public string Unit { get; set; }

        public string Sys_Divisor { get; set; }

        public List<FormInfo> form { get; set; }
    }

    /// <summary>
    /// One table of a role: Key is the element key of its primary item, FormId its title.
    /// </summary>
    public class FormInfo
    {
        public string Key { get; set; }

        public string FormId { get; set; }

        public string GridData { get; set; }

        public List<Link> Link { get; set; }
    }

    /// <summary>
    /// One reportable cell: Key joins concept and dimensions, ZbItem is the mapping the user sets.
    /// </summary>
    public class Link
    {
        public string Key { get; set; }

        public int Row { get; set; }

        public int Col { get; set; }

        public string MatchTitle { get; set; }

        public Elements Element { get; set; }

        public string Dimention { get; set; }

        public string IsDefault { get; set; }

        public ZBItem ZbItem { get; set; }
    }

    /// <summary>
    /// The mapping target of a link. An empty Key means the link is not mapped.
    /// </summary>
    public class ZBItem
    {
        public string Key { get; set; }

        public string Title { get; set; }

        public string DataInfo { get; set; }

        public string Decimals { get; set; }

        public string Precision { get; set; }

        public string Unit { get; set; }

        public string Sys_Divisor { get; set; }

        public string Lang { get; set; }
    }

    /// <summary>
    /// The concept behind a link, its attributes kept as strings. Id is "prefix:name".
    /// </summary>
    public class Elements
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public string PeriodType { get; set; }

        public string Nillable { get; set; }

        public string NamespacePrefix { get; set; }
    }
}
