/*
 * An action named "Window"; the base class writes its window settings into the JSON expression.
 * Those are name, title, modal, size, resizable, full screen and source. Unset Width and Height
 * serialize as 0, and unset flags as false.
 */
using System;

namespace CaltaFen.ROL.UI.Core.Action
{
    [Serializable]
    public class WindowAction : Action
    {
        public const string CName = "Window";

        public WindowAction()
            : base(CName)
        {
        }

        public string Name { get; set; }
        public string Title { get; set; }
        public bool Modal { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Resizable { get; set; }
        public bool FullScreen { get; set; }

        public object Source { get; set; }
    }
}
