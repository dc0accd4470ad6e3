/*
 * Numbers adapter steps from BEGIN 0 to END 10 through table, tbody, tr and td, each attribute
 * before style, with td HTML content at 9.
 */
namespace com.miletra.grid
{
    public enum AdapterTypeCode
    {
        /**
	 * 开始类型
	 */
        BEGIN = 0,

        /**
	 * table属性类型
	 */
        TABLE_ATTR = 1,

        /**
	 * table样式类型
	 */
        TABLE_STYLE = 2,

        /**
	 * tbody属性类型
	 */
        TBODY_ATTR = 3,

        /**
	 * tbody样式类型
	 */
        TBODY_STYLE = 4,

        /**
	 * tr属性类型
	 */
        TR_ATTR = 5,

        /**
	 * tr样式类型
	 */
        TR_STYLE = 6,

        /**
	 * td属性类型
	 */
        TD_ATTR = 7,

        /**
	 * td样式类型
	 */
        TD_STYLE = 8,

        /**
	 * td内容HTML类型
	 */
        TD_HTML = 9,

        /**
	 * 结束类型
	 */
        END = 10
    }
}
