/*
 * Lets collections treat two ElementZBInfo entries as the same element when their Id and Dimension
 * agree.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.XBRL.MiddleDataInstance
{
    public class ElementComparer : IEqualityComparer<ElementZBInfo>
    {
      
        public bool Equals(ElementZBInfo x, ElementZBInfo y)
        {
            // Returns false whenever either side is null, even when both are.
            if (x == null || y == null) return false;
            // Builds "Id" or "Id,Dimension", so Id "a" with Dimension "b" gives "a,b"; a null
            // Dimension and an empty one give the same string.
            var xstr = string.Format("{0}{1}", x.Id, string.IsNullOrEmpty(x.Dimension) ? string.Empty : "," + x.Dimension);
            var ystr = string.Format("{0}{1}", y.Id, string.IsNullOrEmpty(y.Dimension) ? string.Empty : "," + y.Dimension);
            return xstr.Equals(ystr);
        }

        public int GetHashCode(ElementZBInfo obj)
        {
            var hashStr = string.Format("{0}{1}", obj.Id, string.IsNullOrEmpty(obj.Dimension) ? string.Empty : "," + obj.Dimension);
            return hashStr.GetHashCode();
        }
    }
}
