namespace CaltaFen.Nep
{
    /// <summary>
    /// Key/value store that a session exposes outside ASP.NET; 005 keeps the user's info,
    /// tickets and variables in it.
    /// </summary>
    public interface IKeyValue
    {
        object this[string key] { get; set; }

        bool ContainsKey(string key);

        void Remove(string key);
    }
}
