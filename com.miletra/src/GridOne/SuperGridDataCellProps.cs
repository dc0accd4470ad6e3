using System;
using System.Collections.Generic;

namespace com.miletra.GridOne
{
    /// <summary>
    /// 单元格属性扩展
    /// <para>以列和行的纵横坐标确定网格数据</para>
    /// </summary>
    /// <param name="col">横坐标</param>
    /// <param name="row">纵坐标</param>
    /// <returns>属性和属性值的集合</returns>
    public delegate IEnumerable<KeyValuePair<String, String>> ExtendGridDataCellProps(Int32 col, Int32 row);
    /// <summary>
    /// 零列属性行扩展
    /// <para>以列的横坐标确定网格数据</para>
    /// </summary>
    /// <param name="col">横坐标</param>
    /// <returns>属性和属性值的集合</returns>
    public delegate IEnumerable<KeyValuePair<String, String>> ExtendGridDataZeroColProps(Int32 col);
    /// <summary>
    /// 零列属性行扩展
    /// <para>以行的纵坐标确定网格数据</para>
    /// </summary>
    /// <param name="row">纵坐标</param>
    /// <returns>属性和属性值的集合</returns>
    public delegate IEnumerable<KeyValuePair<String, String>> ExtendGridDataZeroRowProps(Int32 row);
}
