namespace CaltaFen.ROL.UI.Core.Defines
{
    /// <summary>
    /// Base definition with an identifier and a display name.
    /// </summary>
    [System.Serializable]
    public class Define
    {
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
    }
}
