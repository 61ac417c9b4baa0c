// Part of the stand-in radio (stubs/Radio): a radio as it leaves the factory, with the records every radio carries
// (security information, a feature descriptor with no purchased feature, radio information, the password record and
// one UCL record), laid out as the record types of 033's data files describe them (type ids 1, 2, 10, 11, 40; text
// fields UTF-16 big endian, NUL padded).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace StandInRadio
{
    public static class FactoryRadio
    {
        public const string PHOENIX_UUID = "06CE7B7163C0456A845A6E13421F0AE4";

        /// <summary>A radio of the given model, serial number and codeplug version ("040000"); answers given in
        /// identity (e.g. QUERYRADIOLOWBATTERY) replace the factory ones.</summary>
        public static InMemoryRadio Make(string modelNumber, string serialNumber, string codeplugVersion, IDictionary<string, string> identity = null)
        {
            var answers = new Dictionary<string, string>
            {
                { "QUERYRADIOUUID", PHOENIX_UUID }, { "QUERYRADIOSERIALNUMBER", serialNumber },
                { "QUERYRADIOMODELNUMBER", modelNumber }, { "QUERYRADIOCODEPLUGVERSION", codeplugVersion },
                { "QUERYRADIOSOFTWAREVERSION", "R01.00.00" }, { "QUERYRADIOLOWBATTERY", "False" },
                { "QUERYRADIOBOOTLOADERVERSION", "B01.00" }, { "QUERYRADIOPSDTVERSION", "0100000" }
            };
            foreach (KeyValuePair<string, string> answer in identity ?? new Dictionary<string, string>())
                answers[answer.Key] = answer.Value;
            var radio = new InMemoryRadio(answers);
            string major = codeplugVersion.Substring(0, 2), middle = codeplugVersion.Substring(2, 2), minor = codeplugVersion.Substring(4, 2);
            radio.Store(129, 1, 0, Join(Text(modelNumber, 12), Text(serialNumber, 10), Text("NA", 2),
                Text(major + "." + middle + "." + minor, 8), Text(major, 2), Text(middle, 2), Text(minor, 2)));
            radio.Store(129, 2, 0, new byte[] { 0 });
            radio.Store(128, 10, 0, Join(new byte[] { 0x07, 0xE8, 1, 1, 0, 0 }, Text("2024/01/01/00/00", 16), Text("CPS", 8), Text("R01.00", 8)));
            radio.Store(128, 11, 0, Join(Text(string.Empty, 8), Text("Radio", 16), new byte[] { 8, 1, 4 }));
            radio.Store(147, 40, 0, new byte[] { 0 });
            return radio;
        }

        private static byte[] Text(string value, int chars)
        {
            byte[] field = new byte[chars * 2];
            Encoding.BigEndianUnicode.GetBytes(value, 0, value.Length, field, 0);
            return field;
        }

        private static byte[] Join(params byte[][] parts)
        {
            var stream = new MemoryStream();
            foreach (byte[] part in parts)
                stream.Write(part, 0, part.Length);
            return stream.ToArray();
        }
    }
}
