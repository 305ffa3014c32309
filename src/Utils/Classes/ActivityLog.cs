/*
 * Appends a timestamped line to a log file and echoes it to the console. The file argument is a
 * format string whose {0} receives the current short date, with slashes replaced by underscores so
 * the date can sit in a file name.
 */
using System;
using System.IO;

namespace AlsaTra.Utils
{
    public static class ActivityLog
    {
        public static void Write(string message, string file)
        {
            try
            {
                // A blank file or message writes nothing at all.
                if (!string.IsNullOrWhiteSpace(file) && !string.IsNullOrWhiteSpace(message))
                {
                    var now = DateTime.Now;

                    // The date form depends on the current culture, so the file name does too.
                    var logFile = string.Format(file, now.ToShortDateString().Replace("/", "_"));

                    var dir = Path.GetDirectoryName(logFile);

                    if (!string.IsNullOrWhiteSpace(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    message = "[" + now.ToShortDateString() + " " + now.ToLongTimeString() + "] : " + message + Environment.NewLine;

                    Console.Write(message);

                    File.AppendAllText(logFile, message);
                }
            }
            catch (Exception)
            {
                // Any failure while formatting, creating the folder or appending is swallowed, so
                // callers never see an exception.
                ;
            }
        }
    }
}
