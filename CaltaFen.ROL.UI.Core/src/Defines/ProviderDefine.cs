/*
 * Describes a provider type as a version plus an array of property definitions. A System.Type
 * converts implicitly into one by reflection, and definitions compare equal by Id alone.
 * DefaultProviderDefine is a fixed definition with Id "default" and no properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaltaFen.ROL.UI.Utils;
using System.Reflection;

namespace CaltaFen.ROL.UI.Core.Defines
{
    [Serializable]
    public class ProviderDefine : Define
    {

        /// <summary>
        /// Id and Name both come from TypeUtil.GetTypeName, and Version from TypeUtil.GetVersion.
        /// Each property found by TypeUtil.GetProperties becomes one PropertyDefine, in the order
        /// returned.
        /// </summary>
        public static implicit operator ProviderDefine(Type type)
        {
            List<PropertyDefine> propertys = new List<PropertyDefine>();
            IEnumerable<PropertyInfo> lpi = TypeUtil.GetProperties(type);
            foreach (PropertyInfo pi in lpi)
            {
                // Flags combine by readability: a read-only property gets Getter, a read-write one
                // Getter|Setter, a write-only one Setter. Ids are positional, taken from the list
                // count before adding, so the third property gets "P2".
                PropertyCode pc = PropertyCode.None;
                if (pi.CanRead)
                {
                    pc |= PropertyCode.Getter;
                }
                if (pi.CanWrite)
                {
                    pc |= PropertyCode.Setter;
                }

                // Type is left unset.
                propertys.Add(new PropertyDefine() { Id = "P" + propertys.Count, Name = pi.Name, PropertyCode = pc });
            }

            return new ProviderDefine()
            {
                Id = TypeUtil.GetTypeName(type),
                Name = TypeUtil.GetTypeName(type),
                Version = TypeUtil.GetVersion(type).ToString(),
                Propertys = propertys.ToArray()
            };
        }

        /// <summary>
        /// Only Id is compared, and subclasses pass the type check. So a DefaultProviderDefine
        /// equals any definition whose Id is "default", and two definitions with null Id are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ProviderDefine))
            {
                return false;
            }
            return ((ProviderDefine)obj).Id == Id;
        }
        /// <summary>
        /// Matches Equals by hashing Id alone, with 0 for a null Id.
        /// </summary>
        public override int GetHashCode()
        {
            if (Id == null)
            {
                return 0;
            }
            return Id.GetHashCode();
        }

        public string Version { get; set; }

        /// <summary>
        /// 属性定义
        /// </summary>
        public PropertyDefine[] Propertys { get; set; }

    }

    public class DefaultProviderDefine : ProviderDefine
    {
        public const string DefaultId = "default";

        public DefaultProviderDefine()
        {
            this.Id = DefaultId;
            this.Name = "默认提供器";
            this.Propertys = new PropertyDefine[0];
        }
    }
}
