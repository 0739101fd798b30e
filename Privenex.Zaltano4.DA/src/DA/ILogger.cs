/*
 * A single-method sink that takes a log message with its level and an exception.
 */
using System;

namespace Privenex.Zaltano4.DA
{
    public interface ILogger
    {
        void Write(LogLevel level, string message, Exception exception);
    }
}
