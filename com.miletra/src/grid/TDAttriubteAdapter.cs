/*
 * Adapts a pair of delegates to ITDAttributeAdapter, so a TD attribute can be read from and
 * written to grid data without a subclass. A missing getter makes GetAttrValue return null, and a
 * missing setter makes SetAttrValue do nothing; the parameterless constructor leaves both missing.
 * Both methods are virtual so subclasses can override them.
 */
namespace com.miletra.grid
{
    public class TDAttriubteAdapter : com.miletra.grid.ITDAttributeAdapter
    {
        public delegate string GetAttrValuer(GridData gridData, int rowNum, int colNum, string attrName);

        public delegate void SetAttrValuer(GridData gridData, int rowNum, int colNum, string attrName, string attrValue);

        private readonly GetAttrValuer _getAttrValue;
        private readonly SetAttrValuer _setAttrValue;

        public TDAttriubteAdapter()
        {
        }

        public TDAttriubteAdapter(GetAttrValuer getAttrValue, SetAttrValuer setAttrValue)
        {
            _getAttrValue = getAttrValue;
            _setAttrValue = setAttrValue;
        }

        public virtual string GetAttrValue(GridData gridData, int rowNum, int colNum, string attrName)
        {
            if (_getAttrValue != null)
            {
                return _getAttrValue(gridData, rowNum, colNum, attrName);
            }
            return null;
        }

        public virtual void SetAttrValue(GridData gridData, int rowNum, int colNum, string attrName, string attrValue)
        {
            if (_setAttrValue != null)
            {
                _setAttrValue(gridData, rowNum, colNum, attrName, attrValue);
            }
        }
    }
}
