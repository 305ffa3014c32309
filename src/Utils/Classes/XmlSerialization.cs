/*
 * Converts objects to and from XML text with XmlSerializer. Errors are swallowed, so Serialize
 * returns an empty string and Deserialize returns default(T), which is null for reference types.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace AlsaTra.Utils
{
    public static class XmlSerialization
    {
        public static string Serialize <T>(T toSerialize)
        {
            string result = "";
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(T));

                var stringBuilder = new StringBuilder();

                // A StringWriter reports UTF-16, so the XML declaration says encoding="utf-16".
                using (var stringWriter = new StringWriter(stringBuilder))
                {
                    xmlSerializer.Serialize(stringWriter, toSerialize);
                }
                // The text is read only after the writer is disposed, so everything written is
                // already in the builder.
                result = stringBuilder.ToString();
            }
            catch (Exception)
            {
                ;
            }

            return result;
        }

        public static T Deserialize<T>(string serialized)
        {
            T result = default(T);

            try
            {
                var xmlSerializer = new XmlSerializer(typeof(T));

                using (var stringReader = new StringReader(serialized))
                {
                    var readerSettings = new XmlReaderSettings();

                    // A DOCTYPE is skipped rather than rejected; with the reader's default
                    // settings it would throw and leave default(T).
                    readerSettings.DtdProcessing = DtdProcessing.Ignore;

                    using (var xmlSerReader = XmlReader.Create(stringReader, readerSettings))
                    {
                        // Input whose root does not match T throws here and also ends as
                        // default(T).
                        result = (T)xmlSerializer.Deserialize(xmlSerReader);
                    }
                }
            }
            catch(Exception)
            {
                ;
            }

            return result;
        }
    }
}
