// Stand-in for a radio on its USB link (the device and its driver can't be had here): it answers
// CommunicationController.IRadioCodeplugController from memory. It keeps the records of each region (security 129,
// application 128, UCL 147) as (u16 ISH type, u16 ISH id) -> bytes, the identity it is given when made, its
// language packs and the files of its file system ("/folder/name" -> bytes). It carries no purchased features: a
// record is only there when a caller stores it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using CommunicationController;

namespace StandInRadio
{
    public class InMemoryRadio : IRadioCodeplugController
    {
        private readonly Dictionary<byte, SortedDictionary<uint, byte[]>> regions = new Dictionary<byte, SortedDictionary<uint, byte[]>>();
        private readonly List<LanguagePack> languagePacks = new List<LanguagePack>();
        private readonly Dictionary<string, string> identity;
        private readonly SortedDictionary<string, byte[]> files = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);

        /// <summary>The answers to the QUERYRADIO... commands, by command name.</summary>
        public InMemoryRadio(IDictionary<string, string> identity)
        {
            this.identity = new Dictionary<string, string>(identity);
            LanguagePackMemory = 1 << 20;
        }

        /// <summary>Free language-pack memory in bytes.</summary>
        private uint LanguagePackMemory { get; set; }

        /// <summary>How often the radio was reset.</summary>
        public int Resets { get; private set; }

        /// <summary>Stores (or replaces) one record, as the factory or a write does.</summary>
        public void Store(byte region, ushort ishType, ushort ishID, byte[] data)
        {
            Region(region)[Key(ishType, ishID)] = (byte[])data.Clone();
        }

        public void IoControl(string command, ref string value)
        {
            string answer;
            if (identity.TryGetValue(command, out answer))
            {
                value = answer;
            }
            else if (command != "DEFRAGMENTCODEPLUG")
            {
                throw new IOException("radio: unknown command " + command);
            }
        }

        public void RefreshRadioCodeplug()
        {
            Resets++;
        }

        public void ReadPartition(byte region, ref byte[] buffer, ref uint readLength)
        {
            buffer = Records(region, Region(region).Keys);
            readLength = (uint)buffer.Length;
        }

        public void ReadISHType(byte region, ushort ishType, ref byte[] buffer)
        {
            var keys = new List<uint>();
            foreach (uint key in Region(region).Keys)
                if (key >> 16 == ishType)
                    keys.Add(key);
            buffer = Records(region, keys);
        }

        public void ReadISHID(byte region, ushort ishType, ushort ishID, ref byte[] buffer)
        {
            var keys = new List<uint>();
            if (Region(region).ContainsKey(Key(ishType, ishID)))
                keys.Add(Key(ishType, ishID));
            buffer = Records(region, keys);
        }

        public void ReadISHTypeIDPairSet(byte region, ref byte[] pairs)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            foreach (uint key in Region(region).Keys)
            {
                writer.Write((ushort)(key >> 16));
                writer.Write((ushort)key);
            }
            pairs = stream.ToArray();
        }

        public void DeleteISHIDSet(byte region, ref byte[] pairs)
        {
            var reader = new BinaryReader(new MemoryStream(pairs));
            reader.ReadByte();
            uint count = reader.ReadUInt32();
            for (uint i = 0; i < count; i++)
            {
                ushort type = reader.ReadUInt16();
                Region(region).Remove(Key(type, reader.ReadUInt16()));
            }
        }

        public void WritePartition(byte region, ref byte[] records, ref uint bytesWritten)
        {
            var reader = new BinaryReader(new MemoryStream(records));
            reader.ReadByte();
            uint count = reader.ReadUInt32();
            for (uint i = 0; i < count; i++)
            {
                ushort type = reader.ReadUInt16();
                ushort id = reader.ReadUInt16();
                ushort length = reader.ReadUInt16();
                Region(region)[Key(type, id)] = reader.ReadBytes(length);
            }
            bytesWritten = (uint)records.Length;
        }

        public void GetRadioAvailMemorySize(string memoryType, ref byte[] value)
        {
            value = BigEndian(LanguagePackMemory);
        }

        // u32 free memory, u8 count, then per pack: u8 record size, 16-byte UTF-16 id, u32 version, u32 revision,
        // u32 size, UTF-16 name (all big endian)
        public void GetRadioLanguagePackInfo(ref byte[] info)
        {
            var stream = new MemoryStream();
            stream.Write(BigEndian(LanguagePackMemory), 0, 4);
            stream.WriteByte((byte)languagePacks.Count);
            foreach (LanguagePack pack in languagePacks)
            {
                byte[] name = Encoding.BigEndianUnicode.GetBytes(pack.Name);
                stream.WriteByte((byte)(29 + name.Length));
                byte[] id = new byte[16];
                Encoding.BigEndianUnicode.GetBytes(pack.ID, 0, Math.Min(pack.ID.Length, 8), id, 0);
                stream.Write(id, 0, 16);
                stream.Write(BigEndian(pack.Version), 0, 4);
                stream.Write(BigEndian(pack.Revision), 0, 4);
                stream.Write(BigEndian((uint)pack.Data.Length), 0, 4);
                stream.Write(name, 0, name.Length);
            }
            info = stream.ToArray();
        }

        /// <summary>Removes the packs named by [u8 count] then 16-byte UTF-16LE ids.</summary>
        public void DeleteLanguagePack(ref byte[] packIDs, ref uint progress)
        {
            for (int i = 0, offset = 1; i < packIDs[0]; i++, offset += 16)
            {
                string id = Encoding.Unicode.GetString(packIDs, offset, 16).TrimEnd('\0');
                foreach (LanguagePack pack in languagePacks.FindAll(p => string.Equals(p.ID, id, StringComparison.OrdinalIgnoreCase)))
                {
                    languagePacks.Remove(pack);
                    LanguagePackMemory += (uint)pack.Data.Length;
                }
                progress++;
            }
        }

        /// <summary>Keeps the pack files of [u8 count] then per pack [u32 LE size][16-byte UTF-16LE id][the file].</summary>
        public void AddLanguagePack(ref byte[] packs, ref uint progress)
        {
            var reader = new BinaryReader(new MemoryStream(packs));
            int count = reader.ReadByte();
            for (int i = 0; i < count; i++)
            {
                int size = reader.ReadInt32();
                reader.ReadBytes(16);
                var pack = new LanguagePack(reader.ReadBytes(size));
                if (pack.Data.Length > LanguagePackMemory)
                    throw new IOException("radio: no memory left for language pack " + pack.ID);
                languagePacks.RemoveAll(p => p.ID == pack.ID);
                languagePacks.Add(pack);
                LanguagePackMemory -= (uint)pack.Data.Length;
                progress++;
            }
        }

        public void GetFileList(string directory, ref string[] fileNames)
        {
            string prefix = directory.TrimEnd('/') + "/";
            var names = new List<string>();
            foreach (string path in files.Keys)
                if (path.StartsWith(prefix, StringComparison.Ordinal) && path.IndexOf('/', prefix.Length) < 0)
                    names.Add(path.Substring(prefix.Length));
            fileNames = names.ToArray();
        }

        public void ReadFile(string path, ref byte[] content)
        {
            byte[] stored;
            if (!files.TryGetValue(path, out stored))
                throw new FileNotFoundException("radio: no file " + path);
            content = (byte[])stored.Clone();
        }

        public void WriteFile(string path, ref byte[] content)
        {
            files[path] = (byte[])content.Clone();
        }

        public void DeleteFile(string path)
        {
            if (!files.Remove(path))
                throw new FileNotFoundException("radio: no file " + path);
        }

        // a pack file: 128-byte header [16-byte UTF-16LE id][u32 LE version][u32 LE revision][u32 LE size][100-byte UTF-16LE name]
        private class LanguagePack
        {
            public readonly string ID, Name;
            public readonly uint Version, Revision;
            public readonly byte[] Data;

            public LanguagePack(byte[] file)
            {
                Data = file;
                ID = Encoding.Unicode.GetString(file, 0, 16).TrimEnd('\0');
                Version = BitConverter.ToUInt32(file, 16);
                Revision = BitConverter.ToUInt32(file, 20);
                Name = Encoding.Unicode.GetString(file, 28, 100).TrimEnd('\0');
            }
        }

        private SortedDictionary<uint, byte[]> Region(byte region)
        {
            SortedDictionary<uint, byte[]> records;
            if (!regions.TryGetValue(region, out records))
            {
                records = new SortedDictionary<uint, byte[]>();
                regions[region] = records;
            }
            return records;
        }

        private static uint Key(ushort ishType, ushort ishID)
        {
            return ((uint)ishType << 16) | ishID;
        }

        private byte[] Records(byte region, ICollection<uint> keys)
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            writer.Write(region);
            writer.Write((uint)keys.Count);
            foreach (uint key in keys)
            {
                byte[] data = Region(region)[key];
                writer.Write((ushort)(key >> 16));
                writer.Write((ushort)key);
                writer.Write((ushort)data.Length);
                writer.Write(data);
            }
            return stream.ToArray();
        }

        private static byte[] BigEndian(uint value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }
    }
}
