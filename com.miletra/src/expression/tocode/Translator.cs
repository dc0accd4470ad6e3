/*
 * Declares an empty public Translator class in the tocode namespace.
 */
namespace com.miletra.expression.tocode {
    public class Translator {
    }
}
