/*
 * Shared log4net logger. The static constructor loads the app config settings once, before the
 * logger is first used.
 */
using log4net;

namespace Privenex.LibWebServiceSelderix
{
    public class Registro
    {
        public static readonly ILog log;

        static Registro()
        {
            log4net.Config.XmlConfigurator.Configure();
            log = LogManager.GetLogger(typeof(Registro));
        }
    }
}
