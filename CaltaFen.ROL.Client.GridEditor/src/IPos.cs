namespace CaltaFen.ROL.Client.GridEditor
{
    /// <summary>
    /// A row and column pair on the grid.
    /// </summary>
    public interface IPos
    {
        int Row { get; set; }

        int Col { get; set; }
    }

    /// <summary>
    /// LinkPos and CellPos carry the same row and column pair, kept as separate types.
    /// </summary>
    public class LinkPos : IPos
    {
        public int Row { get; set; }

        public int Col { get; set; }
    }

    public class CellPos : IPos
    {
        public int Row { get; set; }

        public int Col { get; set; }
    }

}
