using System;

namespace CommunicationController
{
    /// <summary>
    /// The link to one radio's codeplug and files, as the codeplug services (033) and the voice announcements (034) call it.
    /// A region (partition) holds records addressed by (ISH type, ISH id). Buffers are little endian:
    /// a record buffer is [u8 region][u32 count] then per record [u16 type][u16 id][u16 length][data].
    /// </summary>
    public interface IRadioCodeplugController
    {
        /// <summary>Runs a query or a command (QUERYRADIO..., DEFRAGMENTCODEPLUG); a query's answer comes back in value.</summary>
        void IoControl(string command, ref string value);

        /// <summary>Resets the radio so that it reloads its codeplug.</summary>
        void RefreshRadioCodeplug();

        /// <summary>Reads a whole region as a record buffer.</summary>
        void ReadPartition(byte region, ref byte[] buffer, ref uint readLength);

        /// <summary>Reads every record of one type as a record buffer.</summary>
        void ReadISHType(byte region, ushort ishType, ref byte[] buffer);

        /// <summary>Reads one record as a record buffer.</summary>
        void ReadISHID(byte region, ushort ishType, ushort ishID, ref byte[] buffer);

        /// <summary>Lists the (u16 type, u16 id) pairs the region holds, without a header.</summary>
        void ReadISHTypeIDPairSet(byte region, ref byte[] pairs);

        /// <summary>Deletes the records named by [u8 region][u32 count] then (u16 type, u16 id) pairs.</summary>
        void DeleteISHIDSet(byte region, ref byte[] pairs);

        /// <summary>Stores (or replaces) the records of a record buffer.</summary>
        void WritePartition(byte region, ref byte[] records, ref uint bytesWritten);

        /// <summary>The free memory of the named kind (LANGPACKMEMORY) as a u32.</summary>
        void GetRadioAvailMemorySize(string memoryType, ref byte[] value);

        /// <summary>The language packs the radio holds: u32 free memory, u8 count, then one record per pack.</summary>
        void GetRadioLanguagePackInfo(ref byte[] info);

        /// <summary>Deletes the language packs whose ids the buffer holds.</summary>
        void DeleteLanguagePack(ref byte[] packIDs, ref uint progress);

        /// <summary>Adds the language packs the buffer holds.</summary>
        void AddLanguagePack(ref byte[] packs, ref uint progress);

        /// <summary>The names of the files in a folder of the radio's file system.</summary>
        void GetFileList(string directory, ref string[] fileNames);

        /// <summary>Reads a file of the radio's file system.</summary>
        void ReadFile(string path, ref byte[] content);

        /// <summary>Writes (or replaces) a file of the radio's file system.</summary>
        void WriteFile(string path, ref byte[] content);

        /// <summary>Deletes a file of the radio's file system.</summary>
        void DeleteFile(string path);
    }
}
