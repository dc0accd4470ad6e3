namespace CaltaFen.JavaLib.Util
{
    /// <summary>
    /// How a [JsConstruct] property is written as a JavaScript constructor argument.
    /// </summary>
    public enum ParamType
    {
        /// <summary>A literal value (strings quoted).</summary>
        Value,
        /// <summary>A name written as is, such as a variable or type name.</summary>
        Name,
        /// <summary>Another convertible object, written first and referenced by its variable name.</summary>
        RefObject,
        /// <summary>The object's own property.</summary>
        SelfProperty
    }

    /// <summary>
    /// Marks a class whose objects ConvertToJs can write as JavaScript constructor calls
    /// from their [JsConstruct] properties.
    /// </summary>
    public interface IConvertToJs
    {
    }

    /// <summary>
    /// Writes one constructor argument of the given value type as JavaScript text.
    /// </summary>
    public delegate string GetResult(object value, ParamType paramType);
}
