/*
 * Shares one log4net logger, which is configured once from the application config file before
 * first use.
 */
using log4net;
using log4net.Config;

namespace Privenex.LibWebServiceEvritra
{
    public class Registro
    {
        public static readonly ILog log;

        static Registro()
        {
            XmlConfigurator.Configure();
            log = LogManager.GetLogger(typeof(Registro));
        }
    }
}
