/*
 * Stores a dimension's top-level items, a key, an untyped tag and two counts. Every property is a
 * plain get/set over its field, and the constructor starts the root list empty.
 */
namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
	using System.Collections.Generic;

	public class DimImpl : IDimBase
	{
		// Fields
		private List<IDimItemBase> rootItems;
		private int levelCount;
		private int allDimItemCount;
		private string key;
		private object tag;

		// Methods
		public DimImpl()
		{
			this.RootItems = new List<IDimItemBase>();
		}
        
		// Properties
		public List<IDimItemBase> RootItems { get => this.rootItems; set => this.rootItems = value; }

		/// <summary>
		/// Holds whatever callers set, as does AllDimItemCount; nothing here recomputes it when
		/// RootItems changes.
		/// </summary>
		public int LevelCount { get => this.levelCount; set => this.levelCount = value; }

		public int AllDimItemCount { get => this.allDimItemCount; set => this.allDimItemCount = value; }

		public string Key { get => this.key; set => this.key = value; }

		public object Tag { get => this.tag; set => this.tag = value; }
	}
}
