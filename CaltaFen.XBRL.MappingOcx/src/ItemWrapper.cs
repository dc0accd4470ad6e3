using System;
using System.Collections.Generic;
using CaltaFen.XBRL.TaxonomyService;

namespace CaltaFen.XBRL.MappingOcx
{
    /// <summary>
    /// An item of the form list or of the element tree.
    /// </summary>
    public interface IItemWrapperBase
    {
        string Key { get; }

        string Text { get; }
    }

    /// <summary>
    /// Asked before and after the selection moves; returning false before keeps the old item.
    /// </summary>
    public delegate bool SelectEventHandler(IItemWrapperBase oldItem, IItemWrapperBase newItem);

    /// <summary>
    /// A row of the form list: Key names it, SubItems are its columns.
    /// </summary>
    public class ListViewItemWrapper : IItemWrapperBase
    {
        public string Key { get; set; }

        public string Text { get; set; }

        public object Tag { get; set; }

        public string[] SubItems { get; set; }
    }

    /// <summary>
    /// A node of the element tree; the list holds its child nodes.
    /// </summary>
    public class TreeViewItemWrapper : List<TreeViewItemWrapper>, IItemWrapperBase
    {
        public Loc Loc { get; private set; }

        /// <summary>
        /// The element of the node; null for a locator that names none.
        /// </summary>
        public Element Elm { get; private set; }

        /// <summary>
        /// The outermost tuple the element sits in, or null.
        /// </summary>
        public Element Tuple { get; set; }

        public string Text { get; set; }

        public string Key
        {
            get { return Elm != null ? Elm.Key : Loc.Id; }
        }

        public static TreeViewItemWrapper FromLoc(Loc loc)
        {
            TreeViewItemWrapper item = new TreeViewItemWrapper();
            item.Loc = loc;
            item.Elm = loc.Element;
            item.Text = loc.Element != null ? loc.Element.LabelText : loc.Label;
            return item;
        }
    }
}
