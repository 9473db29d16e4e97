/*
 * One shared LogManager queues timestamped entries in a StringBuilder and appends them to the log
 * file whenever auto-flush is on. Every read or write of the buffer and the flag happens under a
 * lock on that builder, so entries from several threads are appended whole. Calling
 * SetAutoFlush(true) writes out whatever was held.
 */
using System;
using System.IO;
using System.Text;
using RENLEREN.Common;

namespace RENLEREN.Logging
{
    public enum LogEntryType
    {
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// Writes log entries to RENLEREN.log in Ambiente.CommonTempDirectory. With auto-flush off the
    /// entries are held in memory until it is turned on again.
    /// </summary>
    public class LogManager
    {
        private static readonly LogManager current = new LogManager();
        private readonly StringBuilder pending = new StringBuilder();
        private bool autoFlush = true;

        public static LogManager Current => current;

        public static void SetAutoFlush(bool autoFlush)
        {
            lock (current.pending)
            {
                current.autoFlush = autoFlush;
                current.Flush();
            }
        }

        public static void Debug(string message)
        {
            current.AddEntry(LogEntryType.Debug, message);
        }

        public static void EnterException(Exception ex)
        {
            // The chain of messages is joined by spaces, and the stack trace follows on its own
            // line, giving one multi-line entry.
            current.AddEntry(LogEntryType.Error, ex.GetMessage(" ") + Environment.NewLine + ex.StackTrace);
        }

        public void AddEntry(LogEntryType type, string message)
        {
            lock (pending)
            {
                pending.AppendFormat("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, type, message).AppendLine();
                Flush();
            }
        }

        /// <summary>
        /// Callers already hold the lock on pending. The buffer is cleared only after the append
        /// returns, so a failing write leaves the entries to be written by the next flush.
        /// </summary>
        private void Flush()
        {
            if (!autoFlush || pending.Length == 0)
                return;

            Directory.CreateDirectory(Ambiente.CommonTempDirectory);
            File.AppendAllText(Path.Combine(Ambiente.CommonTempDirectory, "RENLEREN.log"), pending.ToString());
            pending.Clear();
        }
    }
}
