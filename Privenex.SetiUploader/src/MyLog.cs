/*
 * Creates a log4net logger on first use: the first getLog call loads XML configuration, and later
 * calls return the cached logger.
 */
namespace Privenex.Privenex.SetiUploader
{
    using log4net;

    internal static class MyLog
    {
        private static ILog _log = null;

        public static ILog getLog()
        {
            if (_log == null)
            {
                log4net.Config.XmlConfigurator.Configure();
                _log = log4net.LogManager.GetLogger(typeof(MyLog));
            }
            return _log;
        }
    }
}
