namespace CaltaFen.ROL.DataAccess.Blob
{
    /// <summary>
    /// The files attached to one value of a blob field, as a data row gives that value. Plain
    /// minimum: the platform's file store is not in the tree, and the grid only carries the value
    /// on its cells, so no member is called.
    /// </summary>
    public class BlobFiles
    {
    }
}
