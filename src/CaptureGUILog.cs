using System;
using System.IO;
using System.Threading;

namespace ObmeRen
{
    public enum LogLevel
    {
        Info,
        Error
    }

    /// <summary>
    /// GUI log: every line goes to the console, which Program routes into the prefixed log file.
    /// LOG works before init; the lock keeps lines from several threads whole.
    /// </summary>
    public static class CaptureGUILog
    {
        private static readonly object m_logLock = new object();

        public static void init()
        {
            LOG(LogLevel.Info, "GUI started, version {0}", typeof(CaptureGUILog).Assembly.GetName().Version);
        }

        /// <summary>
        /// The format is only expanded when arguments are given, so a message holding braces is
        /// written as it is.
        /// </summary>
        public static void LOG(LogLevel level, string format, params object[] args)
        {
            try
            {
                string message = (args != null && args.Length > 0) ? string.Format(format, args) : format;
                lock (m_logLock)
                {
                    Console.WriteLine("[{0}] {1}", level, message);
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Writes what is known of an exception to a Capture_Client_GUI_Crash*.txt file in the GUI
    /// log folder; never throws.
    /// </summary>
    public static class CCWinGuiDump
    {
        public static void writeCrash(Exception ex)
        {
            try
            {
                CaptureGUILog.LOG(LogLevel.Error, ex.ToString());
                if (!CaptureUtils.CreateLogDir())
                {
                    return;
                }
                string file = Path.Combine(CaptureUtils.GuiLogsDir, string.Format("Capture_Client_GUI_Crash_{0:yyyyMMdd_HHmmss_fff}_{1}.txt",
                    DateTime.Now, Thread.CurrentThread.ManagedThreadId));
                File.AppendAllText(file, DateTime.Now + Environment.NewLine + ex + Environment.NewLine);
            }
            catch { }
        }
    }
}
