/*
 * Orders data regions for sorting. Null sorts before any region. Two vertical regions are ordered
 * by Top, two horizontal regions by Left, and two free-model regions by Left, Top, Bottom, then
 * Right. Free-model regions sort before regions of any other direction.
 */
using System;
using System.Collections.Generic;

namespace CaltaFen.ROL.Client.GridEditor
{
    public class RegionComparer : IComparer<IRegionInfo>
    {
        #region IComparer<IDataRegion> Members

        public int Compare(IRegionInfo x, IRegionInfo y)
        {
            if (x == null)
            {
                return (y == null) ? 0 : -1;
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
            }

            // Only Top counts here: two vertical regions with Top 3 compare equal even if their
            // Left differs.
            if (x.RecDir == y.RecDir && x.RecDir == (int)RecDirection.VERTICAL_REC_TABLE)
            {
                if (x.Top < y.Top) return -1;
                if (x.Top == y.Top) return 0;
                return 1;
            }
            if (x.RecDir == y.RecDir && x.RecDir == (int)RecDirection.HORIZENTAL_REC_TABLE)
            {
                if (x.Left < y.Left) return -1;
                if (x.Left == y.Left) return 0;
                return 1;
            }
            if (x.RecDir == y.RecDir && x.RecDir == (int)RecDirection.FREEMODEL_REC_TABLE)
            {
                //自由表结构下的数据区域插入顺序，按照Left和Top字段插入
                if (x.Left != y.Left) return (x.Left < y.Left) ? -1 : 1;
                if (x.Top != y.Top) return (x.Top < y.Top) ? -1 : 1;
                // Equal only when all four edges match; otherwise ordered by Bottom, then Right.
                if (x.Bottom != y.Bottom) return (x.Bottom < y.Bottom) ? -1 : 1;
                if (x.Right != y.Right) return (x.Right < y.Right) ? -1 : 1;
                return 0;
            }

            // The directions differ here, and the free-model one sorts first: free against
            // vertical returns -1, vertical against free returns 1.
            if (x.RecDir == (int)RecDirection.FREEMODEL_REC_TABLE)
            {
                return -1;
            }
            if (y.RecDir == (int)RecDirection.FREEMODEL_REC_TABLE)
            {
                return 1;
            }

            // Reached when both regions are non-null, their directions differ and neither is
            // free-model, such as vertical against horizontal. Also reached when both share a
            // direction value outside the three handled. In these cases the comparison throws
            // instead of ordering.
            throw new Exception("DataRegionCompareError: Different RegionKind");
        }

        #endregion
    }
}
