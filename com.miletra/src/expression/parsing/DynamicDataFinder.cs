/*
 * Declares lookups of dynamic data within a task tag and group. An item can be found by group and
 * item name with a default group name, or by row and column coordinates. Row and column index
 * lists can also be fetched.
 */
using com.miletra.expression.nodes;

using com.miletra.lists;

namespace com.miletra.expression.parsing
{
    public interface DynamicDataFinder
    {
        DynamicDataNode findItem(int taskTag, string groupName, string itemName,
                string defaultGroupName);

        DynamicDataNode findItem(int taskTag, string groupName, int rowCoord,
              int colCoord);

        IntList[] findAllColRows(int taskTag, string groupName);

        IntList findMatchRows(int taskTag, string groupName, int colCoord);

        IntList findMatchCols(int taskTag, string groupName, int rowCoord);
    }
}
