/*
 * Appends one-line entries to <name>.log in the program's base directory; GetLogger returns a new
 * Logger each call, so same-name loggers share only the file.
 */
using System;
using System.IO;

namespace Pritatro.Common.LogUtility
{
    public enum LoggingLevel
    {
        Error
    }

    // Writes event entries of one logger, one line each, to <logger name>.log beside the program.
    public class Logger
    {
        private readonly string path;

        internal Logger(string name)
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".log");
        }

        public void WriteEventEntry(Exception ex, LoggingLevel level)
        {
            string entry = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + " " + ex.GetType().Name + ": "
                + ex.Message.Replace(Environment.NewLine, " ");
            // Locking on the Logger type serialises appends from every Logger in the process,
            // including two of the same name.
            lock (typeof(Logger))
                File.AppendAllText(path, entry + Environment.NewLine);
        }
    }

    public static class LogManager
    {
        public static Logger GetLogger(string name)
        {
            return new Logger(name);
        }
    }
}
