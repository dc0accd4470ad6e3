namespace CaltaFen.XBRL.Core.Forms
{
    /// <summary>
    /// Called by DicHelper for each dictionary line that matches a search: the search id, the
    /// matched text and its translation. Returning false stops the search.
    /// </summary>
    public delegate bool OnFindMatch(string guid, string matchText, string translation);
}
