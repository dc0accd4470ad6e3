namespace CaltaFen.XBRL.Core.CellModel
{
    /// <summary>
    /// A grid cell position, as GridPosFinder.GetCellPos returns it.
    /// </summary>
    public class CellPos
    {
        public int Row { get; set; }
        public int Col { get; set; }
    }
}
