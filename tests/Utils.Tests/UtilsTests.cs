/*
 * xUnit tests pin down the utility classes: a dated, appending activity log, typed config reads
 * with defaults, drive-mask decoding, ping success and failure, and an XML round trip that gives
 * null on bad input.
 */
using System;
using System.IO;
using Xunit;

namespace AlsaTra.Utils.Tests
{
    public class Sample
    {
        public string Name { get; set; }

        public int Count { get; set; }
    }

    public class UtilsTests
    {
        [Fact]
        public void ActivityLogMakesFolderAndAppendsDatedLines()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "logs");

            // The {0} in the path is filled with the date, as the read below shows.
            var file = Path.Combine(dir, "log_{0}.txt");

            ActivityLog.Write("first", file);
            ActivityLog.Write("second", file);
            // The message is only whitespace, and just two lines are expected, so it must not be
            // written.
            ActivityLog.Write(" ", file);

            var today = DateTime.Now.ToShortDateString();

            // Slashes in the short date become underscores to match the file name the log creates.
            var lines = File.ReadAllLines(string.Format(file, today.Replace("/", "_")));

            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\[" + today + @" .+\] : first$", lines[0]);
            Assert.EndsWith("] : second", lines[1]);

            // Deletes the GUID folder above logs, removing everything the test created.
            Directory.Delete(Path.GetDirectoryName(dir), true);
        }

        [Fact]
        public void ConfigReadsTypedSettingsAndDefaultsWhenMissing()
        {
            Assert.Equal("hello", Config.ReadString("Text"));
            Assert.True(Config.ReadBool("Flag"));
            Assert.Equal(42, Config.ReadInt("Number"));
            Assert.Equal(2.5, Config.ReadDouble("Ratio"));
            Assert.Equal(-0.5, Config.ReadDouble("Below"));
            Assert.Equal(new DateTime(2024, 3, 15), Config.ReadDateTime("Date"));

            // Each missing key gives the type's default: null, false, 0, 0.0 or DateTime.MinValue.
            Assert.Null(Config.ReadString("Missing"));
            Assert.False(Config.ReadBool("Missing"));
            Assert.Equal(0, Config.ReadInt("Missing"));
            Assert.Equal(0.0, Config.ReadDouble("Missing"));
            Assert.Equal(DateTime.MinValue, Config.ReadDateTime("Missing"));
        }

        [Fact]
        public void DriveUtilsTurnsMaskIntoLetters()
        {
            // 13 is binary 1101, so bits 0, 2 and 3 map to a, c and d.
            Assert.Equal(new[] { 'a', 'c', 'd' }, DriveUtils.GetLettersFromMask(13));
            // Bit 25 is the highest letter bit and maps to z.
            Assert.Equal(new[] { 'z' }, DriveUtils.GetLettersFromMask(1u << 25));
            Assert.Empty(DriveUtils.GetLettersFromMask(0));
        }

        [Fact]
        public void PingUtilsAnswersLocalhostAndFailsOnUnknownName()
        {
            Assert.True(PingUtils.Send("localhost"));
            Assert.True(PingUtils.Send("localhost", 1000));

            // The .invalid domain never resolves, so a lookup failure must return false rather
            // than throw.
            Assert.False(PingUtils.Send("no-such-host.invalid"));
            Assert.False(PingUtils.Send("no-such-host.invalid", 1000));
        }

        [Fact]
        public void XmlSerializationRoundTripsAndGivesNullForBadText()
        {
            var xml = XmlSerialization.Serialize(new Sample { Name = "disk", Count = 3 });

            var copy = XmlSerialization.Deserialize<Sample>(xml);

            Assert.Equal("disk", copy.Name);
            Assert.Equal(3, copy.Count);

            // Text that is not XML yields null instead of an exception.
            Assert.Null(XmlSerialization.Deserialize<Sample>("not xml"));
        }
    }
}
