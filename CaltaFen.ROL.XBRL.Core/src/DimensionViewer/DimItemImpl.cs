/*
 * Models one dimension tree item: Parent refers to an IDimBase, ChildItems holds nested items,
 * with a key and untyped tag.
 */
namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
	using System.Collections.Generic;

	public class DimItemImpl : IDimItemBase
	{
		// Fields
		private IDimBase parent;
		private string key;
		private List<IDimItemBase> childItems;
		private object tag;
        
		// Methods
		public DimItemImpl()
		{
			// Starts empty so children can be added at once; the setter can still replace it.
			this.ChildItems = new List<IDimItemBase>();
		}

		// Properties
		public IDimBase Parent { get => this.parent; set => this.parent = value; }

		public string Key { get => this.key; set => this.key = value; }

		public List<IDimItemBase> ChildItems { get => this.childItems; set => this.childItems = value; }

		public object Tag { get => this.tag; set => this.tag = value; }
	}
}
