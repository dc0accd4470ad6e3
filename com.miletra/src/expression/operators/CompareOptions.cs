/*
 * Holds one mutable static flag, true by default, readable and settable process-wide.
 */
using System;

namespace com.miletra.expression.operators {
    public class CompareOptions {
        public static Boolean CompareNullAsZero = true;
    }

}
