/*
 * Adapts the data layer's ILogger to a Serilog logger. Each LogLevel goes to the matching Serilog
 * method, with Info mapped to Information and Warn to Warning. The exception overload is used only
 * when an exception is given.
 */
using Privenex.Zaltano4.DA;
using Serilog;
using System;

namespace Privenex.Zaltano4
{
    public class SerilogLogger : DA.ILogger
    {
        Serilog.ILogger logger;

        public SerilogLogger(Serilog.ILogger logger)
        {
            // A null Serilog logger is rejected here, so Write never needs to check it.
            this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public void Write(LogLevel level, string message, Exception exception)
        {
            // The message is passed as a Serilog message template, so braces in it, such as
            // "{Id}", are parsed as placeholders.
            switch (level)
            {
                case LogLevel.Debug:
                    if(exception == null)
                        logger.Debug(message);
                    else
                        logger.Debug(exception,message);
                    break;
                case LogLevel.Info:
                    if(exception == null)
                        logger.Information(message);
                    else
                        logger.Information(exception,message);
                    break;
                case LogLevel.Warn:
                    if(exception == null)
                        logger.Warning(message);
                    else
                        logger.Warning(exception,message);
                    break;
                case LogLevel.Error:
                    if(exception == null)
                        logger.Error(message);
                    else
                        logger.Error(exception,message);
                    break;
                case LogLevel.Fatal:
                    if(exception == null)
                        logger.Fatal(message);
                    else
                        logger.Fatal(exception,message);
                    break;
                // A LogLevel value outside the five handled ones is dropped without being logged.
                default:
                    break;
            }
        }
    }
}
