/*
 * Debug log written to one text file. OpenLog starts the file (appending or anew), Log writes one
 * time-stamped line with its severity, and CloseLog ends it. Log calls made while no file is open
 * are dropped, so callers may log whether or not support logs are enabled.
 */
using System;
using System.IO;

namespace EVLATROTools
{
    public enum Severity { Information, Warning, Error, Exception }

    public class CSLogger
    {
        private StreamWriter m_writer;
        private readonly object m_lock = new object();

        public bool OpenLog(string strFilePath, bool bAppend)
        {
            lock (m_lock)
            {
                CloseLog();
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(strFilePath)));
                    m_writer = new StreamWriter(strFilePath, bAppend);
                    m_writer.AutoFlush = true;
                }
                catch (Exception)
                {
                    m_writer = null;
                }
                return m_writer != null;
            }
        }

        public bool IsLogOpen()
        {
            return m_writer != null;
        }

        public void CloseLog()
        {
            lock (m_lock)
            {
                if (m_writer != null)
                {
                    m_writer.Close();
                    m_writer = null;
                }
            }
        }

        public void Log(string strMessage, Severity severity)
        {
            lock (m_lock)
            {
                if (m_writer != null)
                {
                    m_writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + severity + "] " + strMessage);
                }
            }
        }

        public void Log(string strMessage, Exception x)
        {
            Log(strMessage + " " + x, Severity.Exception);
        }
    }
}
