/*
 * Formats each entry as "source [severity] message" and writes it through Trace.WriteLine. The
 * exception overloads turn the exception into text and route it through the string overload. For
 * example, source "ClientManager::Start()" with Error and "x" writes "ClientManager::Start()
 * [Error] x".
 */
using System;
using System.Diagnostics;

namespace SmartAudio.Core
{
    public enum Severity
    {
        Info,
        Information,
        Error
    }

    /// <summary>
    /// Writes the application's log lines to the trace listeners.
    /// </summary>
    public static class SmartAudioLog
    {
        public static void Log(string source, Severity severity, string message)
        {
            Trace.WriteLine(string.Format("{0} [{1}] {2}", source, severity, message));
        }

        public static void Log(string source, Severity severity, Exception exception)
        {
            Log(source, severity, exception.ToString());
        }

        public static void Log(string source, Severity severity, string message, Exception exception)
        {
            // Message and exception text are joined with one space.
            Log(source, severity, message + " " + exception);
        }
    }
}
