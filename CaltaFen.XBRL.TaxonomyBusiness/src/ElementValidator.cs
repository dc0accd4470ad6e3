/*
 * Checks elements. SimpleCheck throws TaxonomyBusinessException when an element has no name.
 * Receive accepts broadcast notifications, but for every action and key it returns without
 * changing state or throwing.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    //元素验证器
    public class ElementValidator
    {
        /// <summary>
        /// 接收当前订阅主题相应操作所发布的参数信息
        /// </summary>
        /// <remarks>
        /// 根据action值，判断当前执行阶段
        /// 根据key定位当前订阅的主题
        /// args视为发布者为当前订阅者提供的参数
        /// </remarks>
        /// <param name="action"></param>
        /// <param name="key"></param>
        /// <param name="args"></param>
        public static void Receive(ActionEnum action, string key, params object[] args)
        {
            if (action == ActionEnum.BeforeExecute)
            {
                switch (key)
                {
                    case ElementAction.Add:
                    case ElementAction.Modify:
                            break;
                    
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 简要检查
        /// </summary>
        /// <param name="element"></param>
        public static void SimpleCheck(Element element)
        {
            // Both null and empty names fail. A name made only of whitespace passes, because
            // IsNullOrEmpty does not trim.
            if(string.IsNullOrEmpty(element.Name))
                throw new TaxonomyBusinessException("元素名称不能为空");            
        }
    }
}
