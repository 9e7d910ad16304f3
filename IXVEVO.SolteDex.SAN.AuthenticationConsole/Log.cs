/*
 * Static debug logging that wraps one shared CSLogger. OpenDebugLogFile opens the log only when
 * support logs are enabled in the registry for the auth console, and also starts a Gauche debug
 * log under a related file name; CloseDebugLogFile stops both. The Log methods forward a message
 * with a severity, or an exception, and return quietly when the logger is null.
 */
using System;
using System.Windows.Forms;
using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public class Log
    {
        static public EVLATROTools.CSLogger m_dbgLogger = new CSLogger();

        static public void OpenDebugLogFile()
        {
            // Returning early stops repeated calls from reopening the file or starting a second
            // Gauche log.
            if (m_dbgLogger.IsLogOpen())
            {
                return;
            }

            if (EVLATRORegistry.IsSupportLogsEnabled(EVLATRORegistry.SupportLogsApp.AuthenticationConsole))
            {
                if (m_dbgLogger != null)
                {
                    // The base name is passed by ref so CreateLogFilePath can return the full path
                    // in the same variable; the Replace below expects that path to still contain
                    // AuthConsole.
                    string s =  "AuthConsole";
                    EVLATRORegistry.CreateLogFilePath(EVLATRORegistry.SupportLogsApp.AuthenticationConsole, ref s);
                    m_dbgLogger.OpenLog(s, false);

                    // Every occurrence is replaced, so a path ending in AuthConsole.log becomes
                    // one ending in AuthConsole-Gauche.log.
                    s = s.Replace("AuthConsole", "AuthConsole-Gauche");    // Make it easier to find
                    GaucheService.StartGaucheDebugLog(s);
                }
            }
        }

        static public void CloseDebugLogFile()
        {
            if (m_dbgLogger != null)
            {
                m_dbgLogger.CloseLog();
                GaucheService.StopGaucheDebugLog();
            }
        }

        static public void LogMessage(string msg)
        {
            if (m_dbgLogger == null)
            {
                return;
            }
            m_dbgLogger.Log(msg, Severity.Information);
        }

        static public void LogWarning(string msg)
        {
            if (m_dbgLogger == null)
            {
                return;
            }
            m_dbgLogger.Log(msg, Severity.Warning);
        }

        static public void LogError(string msg)
        {
            if (m_dbgLogger == null)
            {
                return;
            }
            m_dbgLogger.Log(msg, Severity.Error);
        }

        static public void LogError(Exception x)
        {
            if (m_dbgLogger == null)
            {
                return;
            }
            m_dbgLogger.Log(x.Message + x.StackTrace, Severity.Error);
        }

        static public void LogError(string msg, Exception x)
        {
            if (m_dbgLogger == null)
            {
                return;
            }
            // This overload hands the exception itself to the logger instead of building the text
            // from Message and StackTrace as the overload above does.
            m_dbgLogger.Log(msg, x);
        }


        
    }
}
