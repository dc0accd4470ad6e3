using System;

namespace CaltaFen.ROL.UI.Model.Types
{
    /// <summary>
    /// the file item state.
    /// </summary>
    [Serializable]
    public enum FileItemState
    {
        /// <summary>
        /// none.
        /// </summary>
        None = 0,
        /// <summary>
        /// append.
        /// </summary>
        Append = 1,
        /// <summary>
        /// update.
        /// </summary>
        Update = 2,
        /// <summary>
        /// delete.
        /// </summary>
        Delete = 3
    }

    /// <summary>
    /// the file item type.
    /// </summary>
    [Serializable]
    public enum FileItemType
    {
        /// <summary>
        /// none.
        /// </summary>
        None = 0,
        /// <summary>
        /// picture file.
        /// </summary>
        Picture = 1
    }
}
