/*
 * Callback given an executor context and an untyped task info object.
 */
using System;

namespace com.miletra.expression.executors
{
    public delegate void ExternalExecHandler(com.miletra.expression.executors.ExecutorContext context, Object taskInfo);
}
