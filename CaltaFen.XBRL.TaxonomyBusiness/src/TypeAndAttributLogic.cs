/*
 * Renames or re-identifies a type-like taxonomy node. First it checks that the new value is not
 * already used in the DTS's type, group and attribute lists, and it throws
 * TaxonomyBusinessException on a clash. A rename also rewrites the Type of every element that
 * refers to the node's Key, and only then stores the new name.
 */
using CaltaFen.XBRL.TaxonomyService;
using System.Linq;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    public class TypeAndAttributLogic
    {
        public static void RelatedChangesName(DTS dts, NodeObject type, string newname)
        {
            // Matching is exact and case-sensitive. A node already listed under that name,
            // including the node itself, makes the rename fail before anything is changed.
            if (dts.SimpleTypeList.Count(t => t.Name == newname) > 0)
            {
                throw new TaxonomyBusinessException("Name重复！");
            }
            if (dts.ComplexTypeList.Count(t => t.Name == newname) > 0)
            {
                throw new TaxonomyBusinessException("Name重复！");
            }
            if (dts.GroupList.Count(t => t.Name == newname) > 0)
            {
                throw new TaxonomyBusinessException("Name重复！");
            }
            if (dts.AttributeList.Count(t => t.Name == newname) > 0)
            {
                throw new TaxonomyBusinessException("Name重复！");
            }
            if (dts.AttributeGroupList.Count(t => t.Name == newname) > 0)
            {
                throw new TaxonomyBusinessException("Name重复！");
            }
            // The loop works on a snapshot of the element list.
            foreach (var t in dts.ElementList.ToList())
            {
                // An element is retargeted only when its Type equals the node's Key. The new value
                // is the file's namespace prefix joined to the new name: with prefix "ab" and name
                // "MoneyType" it becomes "ab:MoneyType".
                if (t.Type == type.Key)
                {
                    t.Type = string.Format("{0}:{1}", type.XBRLFile.NamespacePrefix, newname);
                }
            }
            // The name is set only after every clash check has passed and every element reference
            // has been rewritten.
            type.Name = newname;
        }

        /// <summary>
        /// Attribute groups are not checked for id clashes here. Every exception, including the
        /// clash errors, is passed on to the caller.
        /// </summary>
        public static void RelatedChangesID(DTS dts, NodeObject type, string newid)
        {
            try
            {
                // As with names, an id held by any simple type, complex type, group or attribute,
                // including the node itself, is rejected.
                if (dts.SimpleTypeList.Count(t => t.Id == newid) > 0)
                {
                    throw new TaxonomyBusinessException("Id重复！");
                }
                if (dts.ComplexTypeList.Count(t => t.Id == newid) > 0)
                {
                    throw new TaxonomyBusinessException("Id重复！");
                }
                if (dts.GroupList.Count(t => t.Id == newid) > 0)
                {
                    throw new TaxonomyBusinessException("Id重复！");
                }
                if (dts.AttributeList.Count(t => t.Id == newid) > 0)
                {
                    throw new TaxonomyBusinessException("Id重复！");
                }
                // The id is set by reflection through a property named "Id". The element
                // dictionary is then rebuilt so that lookups see the new id.
                type.GetType().GetProperty("Id").SetValue(type, newid, null);
                // The id is set by reflection through the "Id" property, and the element
                // dictionary is then rebuilt so that lookups see the new id.
                dts.ElementList.UpdateDict();
            }
            catch (System.Exception)
            {
                throw;
            }
        }
    }
}
