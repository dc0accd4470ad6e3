/*
 * Gets or sets a named string attribute on the cell at a given row and column.
 */
using System;

namespace com.miletra.grid
{
    public interface ITDAttributeAdapter
    {
        String GetAttrValue(GridData gridData, int rowNum, int colNum, String attrName);

        void SetAttrValue(GridData gridData, int rowNum, int colNum, String attrName, String attrValue);
    }
}
