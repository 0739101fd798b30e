/*
 * Each helper forwards a message and an optional exception to ILogger.Write with one fixed
 * LogLevel, from Debug through Fatal, so callers can write logger.Info(...) and similar.
 */
using System;

namespace Privenex.Zaltano4.DA
{
    public static class ILoggerExtensions
    {
    public static void Debug(this ILogger logger, string message, Exception exception = null)
    {
      // A null logger fails at this call, because an extension method can be invoked on a null
      // receiver.
      logger.Write(LogLevel.Debug, message, exception);
    }
    public static void Info(this ILogger logger, string message, Exception exception = null)
    {
      logger.Write(LogLevel.Info, message, exception);
    }
    public static void Warn(this ILogger logger, string message, Exception exception = null)
    {
      logger.Write(LogLevel.Warn, message, exception);
    }
    public static void Error(this ILogger logger, string message, Exception exception = null)
    {
      logger.Write(LogLevel.Error, message, exception);
    }
    public static void Fatal(this ILogger logger, string message, Exception exception = null)
    {
      logger.Write(LogLevel.Fatal, message, exception);
    }
  }
}
