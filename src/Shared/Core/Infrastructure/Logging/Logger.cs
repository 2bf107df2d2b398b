/*
 * Builds a message from a format and optional arguments and writes it as one line to standard
 * error, prefixed by the level name and a tag. The exception overloads print the exception's
 * ToString text through the same path.
 */
using System;

namespace Shared.Core.Infrastructure.Logging
{
    /// <summary>
    /// Severity of a log line.
    /// </summary>
    public enum LoggingLevel
    {
        Verbose,
        Debug,
        Information,
        Warning,
        Error,
    }

    /// <summary>
    /// Writes log lines to the console's error stream.
    /// </summary>
    public sealed class Logger
    {
        public static Logger Instance { get; } = new Logger();

        public void LogMessage(string tag, LoggingLevel level, string format, params object[] args)
        {
            // With no arguments the format is printed as given and is not parsed, so a message
            // such as "a{b}" prints literally instead of throwing a FormatException.
            var message = args == null || args.Length == 0 ? format : string.Format(format, args);
            Console.Error.WriteLine($"[{level}] {tag}: {message}");
        }

        public void LogMessage(string tag, LoggingLevel level, Exception exception)
        {
            // A null exception gives a null message, which the interpolation prints as empty text
            // after the tag.
            this.LogMessage(tag, level, exception?.ToString());
        }

        public void LogError(string tag, Exception exception)
        {
            this.LogMessage(tag, LoggingLevel.Error, exception);
        }
    }
}
