/*
 * Marks XBRL files as edited after a change, for both AfterExecute and AfterExecuteNotUndo
 * notifications, and refreshes link lookup dictionaries where link contents changed. The key
 * decides how args[0] is read: a LinkItemParameter for link-item keys, an IRoleLink for link keys,
 * and otherwise a NodeObject or NamespaceParameter. The casts are direct, so a wrong argument type
 * throws InvalidCastException.
 */
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.TaxonomyBusiness
{
    /// <summary>
    /// 系统辅助类
    /// </summary>
    public class SystemAuxiliary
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
            if (action == ActionEnum.AfterExecute || action == ActionEnum.AfterExecuteNotUndo)
            {
                switch (key)
                {
                    #region LinkItem
                    //第一个参数为LinkItemParameter,调用此方法处理的值的情况
                    case LinkItemAction.Add:
                    case LinkItemAction.Modify:
                    case LinkItemAction.Delete:
                        {
                            #region LinkItem
                            // A link-item send must pass a LinkItemParameter with a non-null Link
                            // as its first argument.
                            LinkItemParameter parc = (LinkItemParameter)args[0];
                            // When the link has no files, the resource's file is preferred over
                            // the arc's. If both are null, the else branch runs over the empty
                            // file list and marks nothing.
                            if (parc.Link.GetFiles().Count == 0 && (parc.Arc != null || parc.Resource != null))
                            {
                                //如果没有关联主分类文件，那么找出关联的该链接库下的可以找到的文件
                                if (parc.Resource != null)
                                {
                                    parc.Resource.XBRLFile.IsEdit = true;
                                }
                                else
                                {
                                    parc.Arc.XBRLFile.IsEdit = true;
                                }
                            }
                            else
                            {
                                #region File
                                foreach (XBRLFile file in parc.Link.GetFiles())
                                {
                                    file.IsEdit = true;
                                }
                                #endregion
                            }
                            //由于添加LinkItem节点之后节点数目有所变化
                            parc.Link.UpdateDict();
                            // For label links, Loc must be set, because its RelativeUri keys the
                            // DTS-wide label dictionary update.
                            if (parc.Link.LinkType == FileType.Label)
                            {
                                parc.Link.DTS.LabelLinkList.UpdateDictItem(parc.Loc.RelativeUri);
                            }
                            #endregion
                        }
                        break;
                    #endregion
                    //第一个参数为IRoleLink,调用此方法处理的值的情况
                    #region Link
                    case LinkAction.Add:
                    case LinkAction.Modify:
                    case LinkAction.Delete:
                        {
                            #region Link
                            IRoleLink link = (IRoleLink)args[0];
                            foreach (XBRLFile file in link.GetFiles())
                            {
                                file.IsEdit = true;
                            }
                            #endregion
                        }
                        break;
                    case LinkAction.Import:
                        {
                            #region Link
                            IRoleLink link = (IRoleLink)args[0];

                            foreach (XBRLFile file in link.GetFiles())
                            {
                                file.IsEdit = true;
                            }
                            // Import also rebuilds the link's dictionary, which plain add, modify
                            // and delete do not.
                            link.UpdateDict();
                            #endregion
                        }
                        break;
                    #endregion
                    default:
                        {
                            #region NodeObject
                            // args[0] is read unconditionally, so any send that reaches this
                            // branch must pass at least one argument. Argument types other than
                            // the two below mark nothing.
                            if (args[0] is NodeObject)
                            {
                                //排除LinkItem的影响
                                ((NodeObject)args[0]).XBRLFile.IsEdit = true;
                            }
                            else if (args[0] is NamespaceParameter)
                            {
                                ((NamespaceParameter)args[0]).File.IsEdit = true;
                            }
                            #endregion
                        }
                        break;
                }
            }
        }
    }
}
