/*
 * Defines shared string constants: a version string, an encoding name, two file names, and a set
 * of short names such as "row", "col", "key" and "periodType" for code to reference instead of
 * repeating the literals.
 */
using System;
using System.Text;

namespace CaltaFen.ROL.XBRL.Common.ReflectHelper
{
    /// <summary>
    /// Const values are copied into calling assemblies at compile time, so changing a value
    /// requires recompiling every assembly that uses it.
    /// </summary>
    public class CommonConst
    {

          public const string Version ="1.0";
          /// <summary>
          /// On .NET Core and later, Encoding.GetEncoding with this name needs
          /// CodePagesEncodingProvider registered first.
          /// </summary>
          public const string Encoding = "gb2312";
          public const string Content = "content";
          public const string InstanceName = "instance.xml";
          public const string UnitFileName = "unit.ini";

          public const string InstanceInfo = "instanceInfo";
          public const string NameSpace = "nameSpace";
          public const string Role = "Role";
          public const string RoleName = "roleName";
          public const string RoleTitle = "roleTitle";
          public const string Segment = "segment";
          public const string Unit = "unit";

          /// <summary>
          /// The values mix leading capitals and lowercase, so any case-sensitive comparison must
          /// use them exactly as written.
          /// </summary>
          public const string SysDivisor = "Sys_Divisor";
          public const string Form = "Form";
          public const string FormId = "FormId";
          public const string GridData = "GridData";
          public const string Value = "value";
          public const string Link = "Link";
          public const string Key = "key";
          public const string Row = "row";
          /// <summary>
          /// RowValue and ColValue are the text "-1", not integers, so they match only as strings.
          /// </summary>
          public const string RowValue = "-1";
          public const string Col = "col";
          public const string ColValue = "-1";
          public const string MatchTitle = "matchTitle";
          public const string ZbItem = "ZBItem";
          public const string Title = "title";
          public const string DataInfo = "dataInfo";
          /// <summary>
          /// The value is the singular "decimal", even though the field name is plural.
          /// </summary>
          public const string Decimals = "decimal";


          public const string Element = "Element";
          public const string Id = "id";
          public const string Name = "name";
          public const string Nillable = "nillable";
          public const string NamespacePrefix = "NamespacePrefix";
          public const string Type = "type";
          public const string PeriodType = "periodType";
          public const string Dimention = "Dimension";
          public const string IsDefault = "isDefault";
          
          

    }
}
