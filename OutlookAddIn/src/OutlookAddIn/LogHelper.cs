using System;
using System.Diagnostics;

namespace OutlookAddIn
{
    /// <summary>
    /// Writes one line per message, with the time and the level, to Trace and to the debug
    /// console while one is open.
    /// </summary>
    public static class LogHelper
    {
        private static DebugConsoleForm _Look4Bug;
        public static DebugConsoleForm Look4Bug
        {
            get => _Look4Bug;
            set => _Look4Bug = value;
        }

        public static void LogInfo(string p_message)
        {
            Log("INFO", p_message);
        }

        public static void LogError(string p_message)
        {
            Log("ERROR", p_message);
        }

        private static void Log(string p_level, string p_message)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + p_level + " " + p_message;
            Trace.WriteLine(line);
            // A closed console is disposed and takes no more lines.
            if (_Look4Bug != null && !_Look4Bug.IsDisposed)
                _Look4Bug.AppendLine(line);
        }
    }
}
