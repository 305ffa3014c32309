/*
 * Reads appSettings values by key and converts them to typed values. Each typed reader falls back
 * to the type's default (false, 0, 0.0 or DateTime.MinValue) when the key is missing or the text
 * does not parse.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace AlsaTra.Utils
{
    public static class Config
    {
        public static string ReadString(string val)
        {
            try
            {
                // A missing key yields null, which the typed readers treat as a parse failure.
                return ConfigurationManager.AppSettings[val];
            }
            catch
            {
                return "";
            }
        }

        public static bool ReadBool(string val)
        {
            bool result;
            bool.TryParse(ReadString(val), out result);
            return result;
        }

        public static int ReadInt(string val)
        {
            int result;
            int.TryParse(ReadString(val), out result);
            return result;
        }

        public static double ReadDouble(string val)
        {
            double result;
            // The invariant culture with only sign, whitespace and a decimal point allowed means
            // "2.5" gives 2.5, but "2,5" or "1e3" give 0.
            double.TryParse(ReadString(val), NumberStyles.Integer | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out result);
            return result;
        }

        public static DateTime ReadDateTime(string val)
        {
            DateTime result;
            // The current culture is used here, unlike ReadDouble.
            DateTime.TryParse(ReadString(val), out result);
            return result;
        }

        public static string StartupPath
        {
            get
            {
                // The folder of the running executable, not the working directory.
                return Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
            }
        }
    }
}
