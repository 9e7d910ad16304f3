/*
 * Static debug log of the snapshot library, one CSLogger shared by every ViSnapshot and handed to
 * VimClient. The log file (MelroRio.log in the support log folder) is opened on first use when
 * support logs are enabled for the VSS provider, the application this library serves; otherwise the
 * Log methods write nothing.
 */
using System;
using EVLATROTools;

namespace MelroRio
{
    public class MelroRioLog
    {
        static public CSLogger m_dbgLogger = new CSLogger();

        static MelroRioLog()
        {
            if (EVLATRORegistry.IsSupportLogsEnabled(EVLATRORegistry.SupportLogsApp.VSSProvider))
            {
                string s = "MelroRio";
                EVLATRORegistry.CreateLogFilePath(EVLATRORegistry.SupportLogsApp.VSSProvider, ref s);
                m_dbgLogger.OpenLog(s, false);
            }
        }

        static public void LogMessage(string msg)
        {
            m_dbgLogger.Log(msg, Severity.Information);
        }

        static public void LogError(string msg)
        {
            m_dbgLogger.Log(msg, Severity.Error);
        }

        static public void LogException(string msg, Exception x)
        {
            m_dbgLogger.Log(msg, x);
        }
    }
}
