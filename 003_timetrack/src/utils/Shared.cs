/*
 * Creates two log4net loggers lazily on first access: one typed to Shared and one named
 * ServiceLog. Each getter loads XML configuration before fetching its logger.
 */
using log4net;
using System.Web;

namespace time.track.utils
{
    public partial class Shared
    {
        private static ILog log;
        private static ILog serviceLog;

        public static ILog Log
        {
            get
            {
                if (log == null)
                {
                    // Loads log4net settings from the application's XML configuration first, so
                    // the logger returned below uses the configured appenders.
                    log4net.Config.XmlConfigurator.Configure();
                    log = LogManager.GetLogger(typeof(Shared));
                }
                return log;
            }
        }

        public static ILog ServiceLog
        {
            get
            {
                if (serviceLog == null)
                {
                    log4net.Config.XmlConfigurator.Configure();
                    serviceLog = LogManager.GetLogger("ServiceLog");
                }
                return serviceLog;
            }
        }
    }
}
