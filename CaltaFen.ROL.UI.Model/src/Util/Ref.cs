namespace CaltaFen.ROL.UI.Model.Util
{
    /// <summary>
    /// A value shared by reference, so several holders write the same slot.
    /// </summary>
    public class Ref<T>
    {
        public T Value { get; set; }
    }
}
