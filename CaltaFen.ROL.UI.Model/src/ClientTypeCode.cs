namespace CaltaFen.ROL.UI.Model
{
    /// <summary>
    /// the framework client type.
    /// </summary>
    public enum ClientTypeCode
    {
        /// <summary>
        /// the browser client
        /// </summary>
        Browser = 0,
        /// <summary>
        /// the client-side window client
        /// </summary>
        Window = 1
    }
}
