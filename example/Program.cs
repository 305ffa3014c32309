/*
 * Reads a log file path, a drive bitmask and a ping host with timeout from configuration. It logs
 * the drive letters and the ping result, then logs a Drives object after an XML round trip.
 */
namespace AlsaTra.Utils.Example
{
    public class Drives
    {
        public string Host { get; set; }

        public string Letters { get; set; }
    }

    public static class Program
    {
        public static void Main()
        {
            var logFile = Config.ReadString("LogFile");

            // The mask is cast to uint for GetLettersFromMask, and the char array it returns is
            // joined into one string used for both the log and the Drives object.
            var letters = new string(DriveUtils.GetLettersFromMask((uint)Config.ReadInt("DriveMask")));

            ActivityLog.Write("Drive letters: " + letters, logFile);

            var host = Config.ReadString("PingHost");

            var answered = PingUtils.Send(host, Config.ReadInt("PingTimeout"));

            ActivityLog.Write("Ping " + host + ": " + (answered ? "answered" : "no answer"), logFile);

            var xml = XmlSerialization.Serialize(new Drives { Host = host, Letters = letters });

            var copy = XmlSerialization.Deserialize<Drives>(xml);

            ActivityLog.Write("XML round trip: " + copy.Host + " " + copy.Letters, logFile);
        }
    }
}
