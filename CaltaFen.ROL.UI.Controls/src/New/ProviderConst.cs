/*
 * Holds the string keys for provider entries, nested by the control they belong to. WebToolbar
 * uses the WebToolbarProviderConst values as indexer keys on its Provider, so changing a value
 * also changes the entry name that every reader of that entry must use.
 */
namespace CaltaFen.ROL.UI.Controls.New
{
    public class ProviderConst
    {
        public class WebToolbarProviderConst
        {
            public const string AlertMessage = "AlertMessage";
            public const string ItemDataSet = "ItemDataSet";
            /// <summary>
            /// These are two distinct entries: SetItemData writes ItemDataSet and GetItemData reads
            /// ItemDataGet.
            /// </summary>
            public const string ItemDataGet = "ItemDataGet";
            public const string EnabledStates = "EnabledStates";
            public const string VisibleStates = "VisibleStates";
            public const string CommandName = "CommandName";
            public const string ItemTitles = "ItemTitles"; 
            public const string ItemIcons = "ItemIcons";
            public const string Items = "Items";
        }

        public class WebDataSetProviderConst
        {
            public const string Tag = "Tag";
            public const string Other = "Other";
        }

        public class GridProviderConst
        {
            public const string AlertMessage = "AlertMessage";
            public const string CommandName = "CommandName";
            public const string CommandArgs = "CommandArgs";
            public const string CommandResult = "CommandResult";
            public const string ClientScript = "ClientScript";
            public const string FormData = "FormData";

            public const string FormStyle = "FormStyle";
        }
    }
}
