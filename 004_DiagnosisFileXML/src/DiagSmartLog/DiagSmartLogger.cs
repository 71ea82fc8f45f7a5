using System;
using log4net;

namespace DiagSmartLog.TestLog4Net
{
    /// <summary>
    /// Writes caught exceptions to the log through log4net; the host configures where it goes.
    /// </summary>
    public class DiagSmartLogger
    {
        /// <summary>
        /// Logs ex as an error of the logger named after type.
        /// </summary>
        public static void WriteLog(Type type, Exception ex)
        {
            LogManager.GetLogger(type).Error(ex.Message, ex);
        }

        /// <summary>
        /// Logs ex as an error of the named logger, with the type that caught it.
        /// </summary>
        public static void WriteLog(string loggerName, Type type, Exception ex)
        {
            LogManager.GetLogger(loggerName).Error(type.FullName + ": " + ex.Message, ex);
        }
    }
}
