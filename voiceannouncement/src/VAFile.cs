/*
 * Turns a WAV file read from disk into the MVA bytes the radio stores, once its format is checked.
 * SoundFileFactory reads the bytes, reporting 9504 if it cannot. ValidateFile walks the RIFF
 * chunks and records the codec, bits per sample and the place of the sound data, so it must run
 * before Duration or GetContentBytesForDevice. PCM sound goes through MuLawConverter, while µ-law
 * sound is copied unchanged.
 */
using System;
using System.IO;

namespace voice_announcement
{
    /// <summary>
    /// A voice-announcement sound on the PC: a WAV file (RIFF "WAVE" with its "fmt " and "data" chunks) of mono 8 kHz
    /// sound, 8 or 16 bits PCM or 8-bit µ-law. On the radio it becomes an MVA file: a 13-byte header (u32 MvaVersion,
    /// u8 MvaEncodeType, u32 MuLawEncodeParamter, u32 sound length, little endian) and the µ-law sound.
    /// </summary>
    internal class VAFile
    {
        private const uint WAVE = 0x45564157; // "WAVE"
        private const int SAMPLE_RATE = 8000;

        private readonly string path;
        private readonly byte[] content;
        private WavCompressionCodeEnum codec;
        private int bitsPerSample;
        private int dataOffset;
        private int dataLength;

        public VAFile(string path, byte[] content)
        {
            this.path = path;
            this.content = content;
        }

        /// <summary>The name of the MVA file on the radio.</summary>
        public string NameInDevice
        {
            get { return Path.GetFileNameWithoutExtension(path) + ".mva"; }
        }

        /// <summary>The duration of the sound in milliseconds (known once the file is validated).</summary>
        public int Duration
        {
            get { return (int)((long)SampleCount * 1000 / SAMPLE_RATE); }
        }

        private int SampleCount
        {
            // Before validation bitsPerSample is 0, giving 0 instead of a division by zero; 16000
            // bytes of 16-bit sound give 8000 samples, which Duration turns into 1000 ms.
            get { return bitsPerSample == 0 ? 0 : dataLength / (bitsPerSample / 8); }
        }

        /// <summary>Reads the chunks and checks that the sound is one the radio plays.</summary>
        public void ValidateFile()
        {
            var reader = new BinaryReader(new MemoryStream(content));
            // The file must start with the RIFF id, a size of at least 4 and the WAVE id; anything
            // shorter than 12 bytes fails before any read.
            if (content.Length < 12 || reader.ReadUInt32() != (uint)ChunkIDEnum.eRIFF || reader.ReadUInt32() < 4 || reader.ReadUInt32() != WAVE)
                throw Error(Utilities.ERR_NOT_A_WAVE_FILE);
            bool format = false;
            // -1 marks a missing data chunk, so that a data chunk of size 0 reaches the
            // empty-sound error instead.
            dataLength = -1;
            while (reader.BaseStream.Position + 8 <= content.Length)
            {
                uint id = reader.ReadUInt32();
                int size = reader.ReadInt32();
                long start = reader.BaseStream.Position;
                // A chunk whose declared size runs past the end means a broken file, not an
                // unsupported format.
                if (size < 0 || start + size > content.Length)
                    throw Error(Utilities.ERR_NOT_A_WAVE_FILE);
                // A fmt chunk shorter than 16 bytes is skipped, so a file with only such a chunk
                // ends as not a WAV file.
                if (id == (uint)ChunkIDEnum.eFormat && size >= 16)
                {
                    codec = (WavCompressionCodeEnum)reader.ReadUInt16();
                    int channels = reader.ReadUInt16();
                    int sampleRate = reader.ReadInt32();
                    reader.ReadInt32();
                    reader.ReadUInt16();
                    bitsPerSample = reader.ReadUInt16();
                    bool pcm = codec == WavCompressionCodeEnum.PCM && (bitsPerSample == 8 || bitsPerSample == 16);
                    bool muLaw = codec == WavCompressionCodeEnum.G711_MuLaw && bitsPerSample == 8;
                    if (channels != 1 || sampleRate != SAMPLE_RATE || !(pcm || muLaw))
                        throw Error(Utilities.ERR_UNSUPPORTED_FORMAT);
                    format = true;
                }
                else if (id == (uint)ChunkIDEnum.eData)
                {
                    dataOffset = (int)start;
                    dataLength = size;
                }
                // An odd-sized chunk is followed by a pad byte: a 5-byte chunk starting at 20 puts
                // the next header at 26.
                reader.BaseStream.Position = start + size + (size & 1);
            }
            // Chunks may come in any order, but both fmt and data must have been seen.
            if (!format || dataLength < 0)
                throw Error(Utilities.ERR_NOT_A_WAVE_FILE);
            if (SampleCount == 0)
                throw Error(Utilities.ERR_EMPTY_SOUND);
        }

        /// <summary>The MVA file for the radio.</summary>
        public byte[] GetContentBytesForDevice()
        {
            byte[] sound = new byte[dataLength];
            Array.Copy(content, dataOffset, sound, 0, dataLength);
            if (codec == WavCompressionCodeEnum.PCM)
                sound = new MuLawConverter(bitsPerSample).CodecConvert(sound);

            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write((uint)MvaVersion.eParadise2);
            writer.Write((byte)MvaEncodeType.eMuLaw);
            writer.Write((uint)MuLawEncodeParamter.eMono_8K_8Bits);
            // The four header fields take 4 + 1 + 4 + 4 = 13 bytes, the MVA header size Utilities
            // uses.
            writer.Write((uint)sound.Length);
            writer.Write(sound);
            return stream.ToArray();
        }

        private Exception Error(uint errorID)
        {
            return Utilities.CreateException(errorID, GetType().ToString(), "ValidateFile", Environment.StackTrace);
        }
    }

    /// <summary>Linear PCM (8-bit unsigned or 16-bit signed) to G.711 µ-law.</summary>
    internal class MuLawConverter : CodecConverterBase
    {
        private const int BIAS = 0x84;
        private const int CLIP = 32635;
        private readonly int bitsPerSample;

        public MuLawConverter(int bitsPerSample)
        {
            this.bitsPerSample = bitsPerSample;
        }

        public byte[] CodecConvert(byte[] sourceData)
        {
            int step = bitsPerSample / 8;
            byte[] result = new byte[sourceData.Length / step];
            for (int i = 0; i < result.Length; i++)
            {
                // 8-bit samples are unsigned around 128, so 129 becomes 256 on the 16-bit scale.
                int sample = step == 2 ? BitConverter.ToInt16(sourceData, i * 2) : (sourceData[i] - 128) << 8;
                result[i] = Encode(sample);
            }
            return result;
        }

        private static byte Encode(int sample)
        {
            int sign = sample < 0 ? 0x80 : 0;
            if (sample < 0)
                sample = -sample;
            // Clipping at 32635 keeps the magnitude plus the bias 0x84 within 32767.
            sample = Math.Min(sample, CLIP) + BIAS;
            int exponent = 7;
            // exponent is the highest set bit, from 14 down to 7, less 7. Sample 0 becomes 132,
            // giving exponent 0, mantissa 0 and 0xFF after inversion; 1008 becomes 1140, giving
            // exponent 3, mantissa 1 and 0xCE.
            for (int mask = 0x4000; (sample & mask) == 0 && exponent > 0; mask >>= 1)
                exponent--;
            int mantissa = (sample >> (exponent + 3)) & 0x0F;
            return (byte)~(sign | (exponent << 4) | mantissa);
        }
    }

    internal static class SoundFileFactory
    {
        /// <summary>The sound file at the path, read from the disk.</summary>
        public static VAFile CreateSoundFileInstance(string filePath, VAConfig config)
        {
            byte[] content;
            try
            {
                content = File.ReadAllBytes(filePath);
            }
            catch (Exception)
            {
                // Any read failure, whether a missing file or denied access, becomes error 9504.
                throw Utilities.CreateException(Utilities.ERR_FILE_NOT_READ, "SoundFileFactory", "CreateSoundFileInstance", Environment.StackTrace);
            }
            return new VAFile(filePath, content);
        }
    }
}
