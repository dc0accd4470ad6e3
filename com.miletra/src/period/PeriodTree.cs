/*
 * Declares PeriodTree, an empty public class with no members.
 */
namespace com.miletra.period {
    public class PeriodTree {

    }
}
