using System;
using System.Globalization;
using System.Xml;

namespace voice_announcement
{
    /// <summary>
    /// The voice-announcement settings of a radio type, from the XML the caller hands in:
    /// &lt;VA_CONFIG&gt;&lt;DEVICE_DIR&gt;/va&lt;/DEVICE_DIR&gt;&lt;MAX_TOTAL_AUDIO_DURATION&gt;ms&lt;/MAX_TOTAL_AUDIO_DURATION&gt;&lt;/VA_CONFIG&gt;.
    /// </summary>
    internal class VAConfig
    {
        public readonly string DeviceDir;

        /// <summary>The most audio the radio holds, in milliseconds.</summary>
        public readonly long MaxTotalAudioDuration;

        public VAConfig(string xmlConfig)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xmlConfig);
            DeviceDir = doc.DocumentElement["DEVICE_DIR"].InnerText;
            // A missing element throws NullReferenceException and a non-number throws
            // FormatException. The invariant culture keeps parsing independent of the PC's locale.
            MaxTotalAudioDuration = long.Parse(doc.DocumentElement["MAX_TOTAL_AUDIO_DURATION"].InnerText, CultureInfo.InvariantCulture);
        }
    }
}
