/*
 * Exercises the voice-announcement component against an in-memory radio, using WAV files written
 * to a fresh temporary folder for each test instance. Each test builds files with Wav and gathers
 * every callback report through Calls. It then checks error ids and results in call order, and the
 * upload test also checks the radio's own listing and the exact MVA bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using StandInRadio;
using voice_announcement;
using Xunit;

namespace Tests.VoiceAnnouncements
{
    public class VoiceAnnouncementTests : IDisposable
    {
        private const string CONFIG = "<VA_CONFIG><DEVICE_DIR>/va</DEVICE_DIR><MAX_TOTAL_AUDIO_DURATION>2500</MAX_TOTAL_AUDIO_DURATION></VA_CONFIG>";
        /// <summary>
        /// xUnit makes one instance per test, so each test gets its own folder, and Dispose deletes
        /// it with its contents.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "va_" + Guid.NewGuid().ToString("N"));

        public VoiceAnnouncementTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // a WAV file of 16-bit (or 8-bit) PCM at the given rate and channels, with a rising tone
        private string Wav(string name, int milliseconds, int channels = 1, int rate = 8000, int bytes = 2)
        {
            // Sample count covers all channels: 500 ms of stereo at 8000 Hz gives 8000 * 500 /
            // 1000 * 2 = 8000 samples.
            int samples = rate * milliseconds / 1000 * channels;
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + samples * bytes);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            // Format code 1 is PCM; channels, rate, byte rate, block align and bits per sample
            // follow, filling the 16 bytes the fmt chunk declares.
            writer.Write((ushort)1);
            writer.Write((ushort)channels);
            writer.Write(rate);
            writer.Write(rate * channels * bytes);
            writer.Write((ushort)(channels * bytes));
            writer.Write((ushort)(8 * bytes));
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(samples * bytes);
            // 16-bit samples rise by 16 (sample 63 is 1008) and 8-bit ones cycle from 128 to 191;
            // the MVA byte checks below rely on these values.
            for (int i = 0; i < samples; i++)
                if (bytes == 2)
                    writer.Write((short)(i * 16 % 30000));
                else
                    writer.Write((byte)(128 + i % 64));
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, stream.ToArray());
            return path;
        }

        private static List<object[]> Calls(out constants.FileOperationCallback callback)
        {
            var calls = new List<object[]>();
            // Returning true lets each operation go on to every file, so one report per input is
            // recorded.
            callback = (file, errorID, result) => { calls.Add(new[] { file, errorID, result }); return true; };
            return calls;
        }

        [Fact]
        public void AWaveFileIsValidWithItsDurationAndOtherFilesGiveTheirErrors()
        {
            var va = new VoiceAnnouncement(new InMemoryRadio(new Dictionary<string, string>()), CONFIG);
            string text = Path.Combine(folder, "notes.txt");
            File.WriteAllText(text, "not a sound");
            byte[] cut = File.ReadAllBytes(Wav("cut.wav", 10));
            // Header and fmt size still fit in 24 bytes, but a 4-byte fmt chunk is too short to
            // read, so no format is found and 9501 follows.
            Array.Resize(ref cut, 24);
            cut[16] = 4; // the file ends inside a "fmt " chunk cut to 4 bytes
            File.WriteAllBytes(Path.Combine(folder, "cut.wav"), cut);
            constants.FileOperationCallback callback;
            var calls = Calls(out callback);

            va.ValidateFiles(new[] { Wav("hello.wav", 1000), text, Wav("stereo.wav", 500, 2), Wav("fast.wav", 500, 1, 16000), Path.Combine(folder, "cut.wav") }, callback);

            // Reports follow input order: the 1000 ms file passes with its duration, the text file
            // is no WAV, and stereo and 16 kHz are unsupported.
            Assert.Equal(new object[] { 0, 1000 }, new[] { calls[0][1], calls[0][2] });
            Assert.Equal(9501, calls[1][1]);
            Assert.Equal(9502, calls[2][1]);
            Assert.Equal(9502, calls[3][1]);
            Assert.Equal(9501, calls[4][1]);
        }

        [Fact]
        public void FilesAreUploadedListedDownloadedAndDeletedWithinTheRadiosCapacity()
        {
            var radio = new InMemoryRadio(new Dictionary<string, string>());
            var va = new VoiceAnnouncement(radio, CONFIG);
            constants.FileOperationCallback callback;
            var calls = Calls(out callback);
            var asked = new List<string>();

            // No hello.mva exists yet, so the override callback is never asked.
            va.UploadFiles(new[] { Wav("hello.wav", 1000) }, f => { asked.Add(f); return false; }, callback);
            Assert.Equal(new Dictionary<string, int> { { "hello.mva", 1000 } }, va.ListFiles());
            Assert.Empty(asked);
            string[] names = null;
            radio.GetFileList("/va", ref names);
            Assert.Equal(new[] { "hello.mva" }, names);

            // Now the name exists: the callback is asked once, and its false keeps the 1000 ms
            // file.
            va.UploadFiles(new[] { Wav("hello.wav", 500) }, f => { asked.Add(f); return false; }, callback);
            Assert.Single(asked);
            Assert.Equal(1000, va.ListFiles()["hello.mva"]);

            // a replaced file counts only by what it adds: 1000 ms on the radio + (2000 - 1000) ms fits in 2500 ms
            va.UploadFiles(new[] { Wav("hello.wav", 2000) }, f => true, callback);
            Assert.Equal(2000, va.ListFiles()["hello.mva"]);

            // 2000 ms already on the radio plus 2000 ms more exceeds 2500 ms, so the whole call
            // throws 1924 and writes nothing.
            var refused = Assert.Throws<custom_exception.CCustomException>(() => va.UploadFiles(new[] { Wav("long.wav", 2000) }, null, callback));
            Assert.Equal(1924u, refused.ErrorID);
            Assert.False(va.ListFiles().ContainsKey("long.mva"));

            calls.Clear();
            va.DownloadFiles(new[] { "hello.mva" }, callback);
            byte[] mva = (byte[])calls[0][2];
            // The 2000 ms file holds 16000 samples, each one µ-law byte after the 13-byte header.
            Assert.Equal(13 + 16000, mva.Length);
            Assert.Equal(2u, BitConverter.ToUInt32(mva, 0));
            // G.711 mu-law of the PCM samples 0, 16 and 1008
            Assert.Equal(new byte[] { 0xFF, 0xFD, 0xCE }, new[] { mva[13], mva[14], mva[13 + 63] });

            // 8-bit PCM (unsigned, 128 = silence) becomes the same mu-law: 0, 256 and 16128 in 16 bits
            va.UploadFiles(new[] { Wav("eight.wav", 10, 1, 8000, 1) }, null, callback);
            calls.Clear();
            va.DownloadFiles(new[] { "eight.mva" }, callback);
            mva = (byte[])calls[0][2];
            Assert.Equal(new byte[] { 0xFF, 0xE7, 0x90 }, new[] { mva[13], mva[14], mva[13 + 63] });

            calls.Clear();
            // The first delete of hello.mva reports 0 and the second 9505; eight.mva goes too,
            // leaving the list empty.
            va.DeleteFiles(new[] { "hello.mva", "hello.mva", "eight.mva" }, callback);
            Assert.Equal(0, calls[0][1]);
            Assert.Equal(9505, calls[1][1]);
            Assert.Empty(va.ListFiles());
        }
    }
}
