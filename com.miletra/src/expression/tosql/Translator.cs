/*
 * Declares an empty public Translator class in the tosql namespace.
 */
namespace com.miletra.expression.tosql {
    public class Translator {
    }
}
