/*
 * Converts tree node items between the UI.EntityTree.New model and the tree control's
 * TreeNodeDataItem, passing the same constructor fields both ways and copying RowKeyData
 * afterwards. Toward the control, the last argument is an EntityData from GetEntityDataByNew; back
 * from it, the control item's Tag fills that place.
 */
using CaltaFen.Library.UIClient.TreeControlEx;
using CaltaFen.ROL.Definitions;
using EntityData = CaltaFen.ROL.UI.EntityTree.New.EntityData;

namespace CaltaFen.ROL.Client.EntityTree
{
    public class Converter
    {
        public static TreeNodeDataItem TreeNodeDataItemConvertToControl(UI.EntityTree.New.TreeNodeDataItem dataItem)
        {
            // The EntityData is built from the source item, Tag included, before the control item
            // exists.
            var item = new TreeNodeDataItem(dataItem.EntityCss, dataItem.EntityKeyData, dataItem.ParentsEntityKeyDataPath, dataItem.RowCaption, dataItem.NodesCount, dataItem.Level, dataItem.State, dataItem.IsMsdSever, dataItem.LastMsdTime, GetEntityDataByNew(dataItem));
            item.RowKeyData = dataItem.RowKeyData;
            return item;
        }
        public static UI.EntityTree.New.TreeNodeDataItem ControlConvertToTreeNodeDataItem(TreeNodeDataItem dataItem)
        {
            var item = new UI.EntityTree.New.TreeNodeDataItem(dataItem.EntityCss, dataItem.EntityKeyData, dataItem.ParentsEntityKeyDataPath, dataItem.RowCaption, dataItem.NodesCount, dataItem.Level, dataItem.State, dataItem.IsMsdServer, dataItem.LastMsdTime, dataItem.Tag);
            item.RowKeyData = dataItem.RowKeyData;
            return item;
        }

        public static EntityData GetEntityDataByNew(UI.EntityTree.New.TreeNodeDataItem item)
        {
            // Count is fixed at -1. Path joins the parent keys with semicolons (parents A and B
            // give A;B) and is empty when there is no parent path. Server is copied only when the
            // source Tag is an EntityData, otherwise 0.
            return new EntityData
            {
                ChildrenCount = item.NodesCount,
                Count = -1,
                EntityId = item.EntityKeyData,
                Path = item.ParentsEntityKeyDataPath == null ? string.Empty : string.Join(";", item.ParentsEntityKeyDataPath),
                RowKeyData = item.RowKeyData,
                EntitySelectInfo = item.RowKeyData,
                TreePath = item.ParentsEntityKeyDataPath,
                Server = item.Tag is EntityData ? (item.Tag as EntityData).Server : 0
            };
        }
    }
}
