/*
 * Extends an ordinary dimension item with a flag for whether it is the default.
 */
namespace CaltaFen.ROL.XBRL.Core.DimensionViewer
{
	public class DomainDimItemImpl : DimItemImpl, IDomainElmDimItem, IDimItemBase
	{
		// Fields
		private bool isDefault;

		// Properties
		public bool IsDefault { get => this.isDefault; set => this.isDefault = value; }
	}
}
