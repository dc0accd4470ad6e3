/*
 * Grid<T> is a Model base implementing IGrid and ICommand with empty, overridable Command and
 * Loaded hooks; the non-generic Grid fixes T and holds the save command names.
 */
using CaltaFen.ROL.UI.Controls;
using CaltaFen.ROL.UI.Controls.Actions;
using CaltaFen.ROL.UI.Core;
using CaltaFen.ROL.UI.Utils;

namespace CaltaFen.ROL.UI.Controls.Grid.New
{
    public class Grid<T> : CaltaFen.ROL.UI.Core.Model, IGrid, ICommand where T : IGridProvider
    {
        public virtual void Command()//响应命令
        {
        }

        public virtual void Loaded()
        {
        }
    }

    public class Grid : Grid<IGridProvider>
    {
        public const string CommandSave = "save";

        public const string CommandSaveStyle = "save_style";

    }
}
