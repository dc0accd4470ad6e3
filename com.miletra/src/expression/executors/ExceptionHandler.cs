/*
 * Callback receiving an object named cause and the exception raised.
 */
using System;

namespace com.miletra.expression.executors
{
    public delegate void ExceptionHandler(Object cause, Exception exception);
}
