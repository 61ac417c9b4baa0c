/*
 * Manages language packs on a radio through an IRadioCodeplugController, and also fills a codeplug
 * XML's CS partition with firmware, radio type, bootloader and PSDT versions. Pack data flows two
 * ways: ReadLangPackInfo parses the radio's binary pack list into an UPDATES/CS_LANGPACK_TYPE_GRP
 * document cached in langRadioInfo, while GetAvailLangPackInfo reads every .pack file into
 * lpkgData and builds the same shape of document, cached in langFileInfo. The check methods
 * compare these two caches, and the add and delete requests turn XML selections into binary
 * buffers for the controller. Call order matters: lpkgData must be filled before
 * AddLangPackRequest copies file bytes from it, and langRadioInfo must be read before
 * DelLangPackRequest validates against it.
 */
#region NameSpaces Included

using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CommunicationController;

using custom_exception;
using modelhandler;
using phoenix_cpservices;
using xml_handler;

#endregion

namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        #region Private Function
        /// <summary>
        /// This function attach CS TAG Partition to codeplug XML
        /// </summary>
        /// <param name="cpDoc">CodePlug XmlDoc</param>
        private void AttachCSPartition(ref IRadioCodeplugController interfaceRCPCtrl, ref XmlDocument cpDoc)
        {
            // Reused as the out target for both the firmware version and the radio type queries.
            string temp = string.Empty;
            // Add CS Partition TAG
            XmlNode CSPartitionTAG = cpDoc.DocumentElement.SelectSingleNode(CS_PARTITION);
            // Each level is looked up before it is created, so repeated calls on the same document
            // reuse existing nodes instead of adding duplicates.
            if (CSPartitionTAG == null)
            {
                CSPartitionTAG = cpDoc.CreateElement(CS_PARTITION);
                cpDoc.DocumentElement.AppendChild(CSPartitionTAG);
            }

            // Add CS_INFO_TYPE_GRP
            XmlNode CSInfoTypeGRPTAG = CSPartitionTAG.SelectSingleNode("CS_INFO_TYPE_GRP");
            if (CSInfoTypeGRPTAG == null)
            {
                CSInfoTypeGRPTAG = cpDoc.CreateElement("CS_INFO_TYPE_GRP");
                CSPartitionTAG.AppendChild(CSInfoTypeGRPTAG);
            }

            // Add CS_INFO_TYPE
            XmlNode CSInfoTypeTAG = CSInfoTypeGRPTAG.SelectSingleNode(CS_INFO_TYPE);
            if (CSInfoTypeTAG == null)
            {
                CSInfoTypeTAG = cpDoc.CreateElement(CS_INFO_TYPE);
                CSInfoTypeGRPTAG.AppendChild(CSInfoTypeTAG);
                // Default attributes are added only to nodes created here; nodes that already
                // exist keep their attributes.
                CreateDefAttribute(ref CSInfoTypeTAG);
            }

            // Add CS_FWVER
            deviceInfo.GetFirmwareVer(out temp);
            XmlNode CSFWVerTAG = CSInfoTypeTAG.SelectSingleNode(CS_FWVER);
            if (CSFWVerTAG == null)
            {
                CSFWVerTAG = cpDoc.CreateElement(CS_FWVER);
                CSInfoTypeTAG.AppendChild(CSFWVerTAG);
                CreateDefAttribute(ref CSFWVerTAG);
            }
            // Firmware version and radio type are overwritten on every call, whereas CS_BLVER and
            // CS_PSDTVER below get text only when their node is newly created.
            CSFWVerTAG.InnerText = temp;

            // Add CS_RADIOTYPE
            deviceInfo.GetRadioType(out temp);
            // The same variable is reused for each child node of CS_INFO_TYPE.
            CSFWVerTAG = CSInfoTypeTAG.SelectSingleNode("CS_RADIOTYPE");
            if (CSFWVerTAG == null)
            {
                CSFWVerTAG = cpDoc.CreateElement("CS_RADIOTYPE");
                CSInfoTypeTAG.AppendChild(CSFWVerTAG);
                CreateDefAttribute(ref CSFWVerTAG);
            }
            CSFWVerTAG.InnerText = temp;

            // Add CS_BLVER
            string btloaderVers = string.Empty;
            string psdtVers = string.Empty;
            // With no controller, both version strings stay empty, so newly created CS_BLVER and
            // CS_PSDTVER nodes get empty text and no length check is made.
            if (interfaceRCPCtrl != null)
            {
                GetBootloaderPSDTVersion(ref interfaceRCPCtrl, ref btloaderVers, ref psdtVers);
                // A PSDT version from the device must be exactly 7 characters; any other length
                // throws before CS_BLVER or CS_PSDTVER are touched.
                if (psdtVers.Length != 7)
                {
                    CCustomException exception = CCustomExceptionHandler.CreateException(Convert.ToUInt32((CCustomException.HRESULT)0x048C, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "AttachCSPartition",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exception;
                }
            }

            CSFWVerTAG = CSInfoTypeTAG.SelectSingleNode("CS_BLVER");
            if (CSFWVerTAG == null)
            {
                CSFWVerTAG = cpDoc.CreateElement("CS_BLVER");
                CSInfoTypeTAG.AppendChild(CSFWVerTAG);
                CreateDefAttribute(ref CSFWVerTAG);
                // An existing CS_BLVER keeps its old text; only a newly created node receives the
                // bootloader version.
                CSFWVerTAG.InnerText = btloaderVers;
            }

            // Add CS_PSDTVER
            CSFWVerTAG = CSInfoTypeTAG.SelectSingleNode("CS_PSDTVER");
            if (CSFWVerTAG == null)
            {
                CSFWVerTAG = cpDoc.CreateElement("CS_PSDTVER");
                CSInfoTypeTAG.AppendChild(CSFWVerTAG);
                CreateDefAttribute(ref CSFWVerTAG);

                // This check also keeps Substring from failing when psdtVers is empty because no
                // controller was given.
                if (psdtVers.Length == 7)
                {
                    // Inserts a dot after the third character, then after the sixth of the new
                    // string; for example "1234567" becomes "123.4567" and then "123.45.67".
                    psdtVers = psdtVers.Substring(0, 3) + "." + psdtVers.Substring(3);
                    psdtVers = psdtVers.Substring(0, 6) + "." + psdtVers.Substring(6);
                }
                CSFWVerTAG.InnerText = psdtVers;
            }

            // Add CFS Features
            cpXmlHandling.AttachCFSFeatures();
        }

        /// <summary>
        /// This function gets the bootloader version and the PSDT version from the device
        /// </summary>
        /// <param name="communication">the pointer of device controller</param>
        /// <param name="btloaderVers">the bootloader version of the device</param>
        /// <param name="psdtVers">the PSDT version of the device</param>
        private static void GetBootloaderPSDTVersion(ref IRadioCodeplugController communication, ref string btloaderVers, ref string psdtVers)
        {
            // Both versions come back through IoControl query strings as ref outputs; the
            // bootloader query is sent before the PSDT query.
            communication.IoControl(SZ_QUERY_QUERYBOOTLOADERVERS, ref btloaderVers);
            communication.IoControl(SZ_QUERY_QUERYPSDTVERS, ref psdtVers);
        }

        /// <summary>
        /// This function compares two language pack versions in "version.revision" form part by part
        /// </summary>
        /// <param name="left">the first version string</param>
        /// <param name="right">the second version string</param>
        /// <returns>less than zero if left is older, zero if equal, greater than zero if left is newer</returns>
        private static int CompareLangPackVersion(string left, string right)
        {
            // Splits on dots and compares each part as a number, so "3.10" is newer than "3.9" (10
            // > 9), which a plain string compare would get wrong.
            string[] leftParts = left.Split('.');
            string[] rightParts = right.Split('.');
            // Missing trailing parts count as zero, so "2" and "2.0" compare equal; a non-numeric
            // part makes Convert.ToInt64 throw.
            int count = Math.Max(leftParts.Length, rightParts.Length);
            for (int i = 0; i < count; i++)
            {
                long l = i < leftParts.Length ? Convert.ToInt64(leftParts[i], NumberFormatInfo.InvariantInfo) : 0;
                long r = i < rightParts.Length ? Convert.ToInt64(rightParts[i], NumberFormatInfo.InvariantInfo) : 0;
                if (l != r)
                {
                    // The first differing part decides the result; later parts are not examined.
                    return l.CompareTo(r);
                }
            }
            return 0;
        }

        #endregion
        /// <summary>
        /// Returns the text of every CULTURE node in the region's fixed-range entry; the list is
        /// used to filter which pack files are reported.
        /// </summary>
        public List<string> GetAvailLangID()
        {
            List<string> availLangID = new List<string>();
            try
            {
                string langPackInfoFile = string.Empty;
                string startPos;
                string endPos;
                XmlDocument langIdInfo;

                string region;
                deviceInfo.GetRegion(out region);
                // The device region picks which fixed-range entry holds the supported culture
                // list; only the four listed region codes map to an entry.
                switch (region)
                {
                    case "NA":
                        langPackInfoFile = "LANGPACKID_INFO_NA";
                        break;
                    case "LA":
                        langPackInfoFile = "LANGPACKID_INFO_LA";
                        break;
                    case "AS":
                        langPackInfoFile = "LANGPACKID_INFO_AS";
                        break;
                    case "EMEA":
                        langPackInfoFile = "LANGPACKID_INFO_EMEA";
                        break;
                    default:
                        break;
                }

                fldRange.GetFixedRange(langPackInfoFile, out startPos, out endPos, out langIdInfo);

                // "//CULTURE" selects matching elements anywhere in the document in document
                // order, so the list keeps that order and may hold repeats.
                XmlNodeList nodes = langIdInfo.SelectNodes("//CULTURE");
                for (int idx = 0; idx < nodes.Count; idx++)
                {
                    availLangID.Add(nodes[idx].InnerText);
                }
            }
            catch (CCustomException ex)
            {
                // Is a Custom Exception
                throw (ex);
            }
            catch (Exception ex)
            {
                // Other exceptions go to HandleE with its own code; if HandleE returns, the list
                // built so far, possibly empty, is returned.
                CCustomExceptionHandler.HandleE(ex, 0x0472);
            }
            return availLangID;
        }

        /// <summary>
        /// This function gets the language pack information from the device and the language pack file
        /// and convert them as a xml format string.
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <returns>the available language pack information</returns>
        public void GetAvailLangPackInfo(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer)
        {
            // Outer try routes failures from setup (memory query, directory listing) through the
            // same custom-exception handling as the file loop.
            try
            {
                XmlDocument langInfoDoc = new XmlDocument();
                // Builds an UPDATES root with one CS_LANGPACK_TYPE_GRP child, the same shape
                // ReadLangPackInfo produces, so PC and radio documents can be compared node by
                // node.
                LoadXmlString(ref langInfoDoc, "<UPDATES></UPDATES>");

                XmlNode langGRP = langInfoDoc.CreateElement("CS_LANGPACK_TYPE_GRP");
                langInfoDoc.DocumentElement.AppendChild(langGRP);

                // The order GetFiles returns fixes each file's index in lpkgData, and that index
                // is also passed to AttachLangNodes as the pack's Enabled value.
                string[] langPackFiles = Directory.GetFiles(installPath + LANGUAGEPACK_DIR, "*.pack");
                FileInfo fileInfo = null;
                FileStream fileStream = null;
                byte[] byteArray = null;
                int pos = 0;
                int offset = 0;
                int listIDValue = 0;
                int packFilesLength = langPackFiles.Length;
                // lpkgData is replaced on each call, dropping earlier file data; it gets one slot
                // per file, including files AttachLangNodes later leaves out of the XML.
                lpkgData = new byte[packFilesLength][];

                // The radio's free language-pack memory arrives as raw bytes and is converted to
                // an integer; CvtByteArrayToInteger takes an ArrayList, hence the copy loop.
                interfaceRCPCtrl.GetRadioAvailMemorySize(LANGPACKMEMORY, ref byteArray);
                ArrayList dataArray = new ArrayList();
                for (int idx = 0; idx < byteArray.Length; idx++)
                {
                    dataArray.Add(byteArray[idx]);
                }
                CDataConvert.CvtByteArrayToInteger(dataArray, out listIDValue);

                XmlNode valueNode = langInfoDoc.CreateElement("CS_AVAIL_MEMORY");
                // CS_AVAIL_MEMORY becomes the first child of the group, ahead of any pack entries.
                CreateAttribute(ref valueNode, "Enabled", 0);
                valueNode.InnerText = listIDValue.ToString(NumberFormatInfo.InvariantInfo);
                langGRP.AppendChild(valueNode);

                try
                {
                    // Gets the available language pack ID information
                    List<string> langIDList = GetAvailLangID();

                    // Each file is read whole into lpkgData[idx]; its first 128 bytes are the
                    // header that AttachLangNodes parses.
                    for (int idx = 0; idx < langPackFiles.Length; idx++)
                    {

                        fileInfo = new FileInfo(langPackFiles[idx]);
                        fileStream = fileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
                        // Convert.ToInt32 throws for files longer than int.MaxValue bytes, which
                        // is then handled by the general catch below.
                        pos = Convert.ToInt32(fileInfo.Length, NumberFormatInfo.InvariantInfo);
                        // A file shorter than 128 bytes cannot hold a full header and is rejected;
                        // this aborts the scan, leaving earlier files already loaded in lpkgData.
                        if (pos < 128)
                        {
                            CCustomException exception = CCustomExceptionHandler.CreateException(Convert.ToUInt32((CCustomException.HRESULT)0x0458, NumberFormatInfo.InvariantInfo),
                                GetType().ToString(),
                                "GetAvailLangPackInfo",
                                Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw exception;
                        }

                        lpkgData[idx] = new byte[pos];
                        byteArray = new byte[128];

                        // A single Read must return the full length; a short read raises the same
                        // error as a too-short file.
                        offset = fileStream.Read(lpkgData[idx], 0, pos);
                        ArrayCopy(lpkgData[idx], 0, byteArray, 0, 128);
                        if (offset != pos)
                        {
                            CCustomException exception = CCustomExceptionHandler.CreateException(Convert.ToUInt32((CCustomException.HRESULT)0x0458, NumberFormatInfo.InvariantInfo),
                                GetType().ToString(),
                                "GetAvailLangPackInfo",
                                Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                            throw exception;
                        }

                        // The stream is closed before parsing, since AttachLangNodes only works on
                        // the copied header bytes.
                        if (fileStream != null)
                        {
                            fileStream.Close();
                            fileStream = null;
                        }

                        // AttachLangNodes skips cultures not in langIDList, so the group can list
                        // fewer packs than there are files, while lpkgData still holds all of
                        // them.
                        AttachLangNodes(langGRP, byteArray, idx, langIDList);
                    }
                }
                catch (CCustomException ex)
                {
                    // Is a Custom Exception
                    if (fileStream != null)
                    {
                        // Closes a stream left open when the failure happened mid-read, before
                        // rethrowing.
                        fileStream.Close();
                        fileStream = null;
                    }
                    throw (ex);
                }
                catch (Exception ex)
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream = null;
                    }
                    // If HandleE returns, execution continues and the partial document is still
                    // returned and cached.
                    CCustomExceptionHandler.HandleE(ex);
                }

                // The same XML goes to the caller and into langFileInfo, which
                // IsLangPackUpdateNeeded and IsLangPackRecoverNeeded read afterwards.
                xmlBuffer = langInfoDoc.OuterXml;
                LoadXmlString(ref langFileInfo, xmlBuffer);
            }
            catch (CCustomException ex)
            {
                // Is a Custom Exception
                throw (ex);
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function gets the language pack information from the device and convert them as a xml
        /// format string.
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <returns>the language pack information</returns>
        public void ReadLangPackInfo(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer)
        {
            try
            {
                byte[] byteArray = null;

                // Gets the language pack information from device
                interfaceRCPCtrl.GetRadioLanguagePackInfo(ref byteArray);

                // Radio reply layout: 4-byte free memory, 1-byte entry count, then per entry a
                // 1-byte record size, 16-byte ID, 4-byte version, 4-byte revision, 4-byte size and
                // a name filling the rest of the record.
                int posIndex = 0;
                int byteLength = 0;
                int listIDValue = 0;
                int langGRPSize = 0;
                int langRecordSize = 0;
                int tempVal = 0;
                string idString = string.Empty;
                string verString = string.Empty;
                string revString = string.Empty;
                int sizeString = 0;
                string nameString = string.Empty;
                byte[] valueArray;
                XmlNode valueNode;

                XmlDocument langInfoDoc = new XmlDocument();
                LoadXmlString(ref langInfoDoc, "<UPDATES></UPDATES>");

                XmlNode langGRP = langInfoDoc.CreateElement("CS_LANGPACK_TYPE_GRP");
                langInfoDoc.DocumentElement.AppendChild(langGRP);

                // First field: the radio's available language-pack memory.
                byteLength = 4;
                valueArray = new byte[byteLength];
                ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                ArrayList dataArray = new ArrayList();
                for (int idx = 0; idx < valueArray.Length; idx++)
                {
                    dataArray.Add(valueArray[idx]);
                }
                CDataConvert.CvtByteArrayToInteger(dataArray, out listIDValue);
                // The value is also kept in availMemSize besides being written to the XML.
                availMemSize = listIDValue;

                valueNode = langInfoDoc.CreateElement("CS_AVAIL_MEMORY");
                CreateAttribute(ref valueNode, "Enabled", 0);
                valueNode.InnerText = listIDValue.ToString(NumberFormatInfo.InvariantInfo);
                langGRP.AppendChild(valueNode);

                //Get the # of Language Pack entries
                posIndex += byteLength;
                // The entry count is one byte, so at most 255 entries are read.
                byteLength = 1;
                valueArray = new byte[byteLength];
                ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                dataConvert.BCvtByteArrayToInt(ref valueArray, out langGRPSize);

                for (int idx = 0; idx < langGRPSize; idx++)
                {
                    // posIndex is advanced by the previous field's length; on each new record that
                    // field is the previous name, so records are read back to back.
                    posIndex += byteLength;
                    byteLength = 1;
                    valueArray = new byte[byteLength];
                    ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                    // The record size includes its own byte and the fixed fields, and is only used
                    // to work out the name length.
                    dataConvert.BCvtByteArrayToInt(ref valueArray, out langRecordSize);

                    posIndex += byteLength;
                    byteLength = 16;
                    valueArray = new byte[byteLength];
                    ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                    // The 16-byte ID is lowercased so it matches the lowercased IDs taken from
                    // pack files.
                    idString = CDataConvert.BCvtByteArray2UnicodeString(valueArray);
                    idString = idString.ToLower(CultureInfo.InvariantCulture);

                    posIndex += byteLength;
                    byteLength = 4;
                    valueArray = new byte[byteLength];
                    ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                    dataConvert.BCvtByteArrayToInt(ref valueArray, out tempVal);
                    // Version and revision are later joined as "ver.rev", e.g. 2 and 15 give
                    // "2.15", the form CompareLangPackVersion expects.
                    verString = tempVal.ToString(NumberFormatInfo.InvariantInfo);

                    posIndex += byteLength;
                    byteLength = 4;
                    valueArray = new byte[byteLength];
                    ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                    dataConvert.BCvtByteArrayToInt(ref valueArray, out tempVal);
                    revString = tempVal.ToString(NumberFormatInfo.InvariantInfo);

                    posIndex += byteLength;
                    byteLength = 4;
                    valueArray = new byte[byteLength];
                    ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                    dataArray.Clear();
                    for (int byteIdx = 0; byteIdx < valueArray.Length; byteIdx++)
                    {
                        dataArray.Add(valueArray[byteIdx]);
                    }
                    // The size field goes through the ArrayList converter, like the free memory
                    // field, rather than BCvtByteArrayToInt.
                    CDataConvert.CvtByteArrayToInteger(dataArray, out sizeString);

                    posIndex += byteLength;
                    // Name length is the record size minus the 29 bytes of fixed fields
                    // (1+16+4+4+4); a record size of 129 gives a 100-byte name, and a size under
                    // 29 makes the array length negative and throws.
                    byteLength = langRecordSize - 29;
                    valueArray = new byte[byteLength];
                    ArrayCopy(byteArray, posIndex, valueArray, 0, byteLength);
                    nameString = CDataConvert.BCvtByteArray2UnicodeString(valueArray);

                    // An en-us entry is still read so the offsets stay right, but it is not
                    // listed; its position still uses up an idx value, so later Enabled values can
                    // skip a number.
                    if (idString.Equals("en-us") == false)
                    {
                        XmlNode langTag = langInfoDoc.CreateElement(CS_LANGPACK_TYPE);
                        // Enabled carries the entry's position in the radio's list.
                        CreateAttribute(ref langTag, "Enabled", idx);
                        langGRP.AppendChild(langTag);

                        valueNode = langInfoDoc.CreateElement("CS_LANGPACK_ID");
                        valueNode.InnerText = idString;
                        CreateAttribute(ref valueNode, "Enabled", idx);
                        langTag.AppendChild(valueNode);

                        valueNode = langInfoDoc.CreateElement("CS_LANGPACK_VER");
                        CreateAttribute(ref valueNode, "Enabled", idx);
                        // Version node text is "ver.rev", the same form AttachLangNodes writes for
                        // pack files.
                        valueNode.InnerText = verString + "." + revString;
                        langTag.AppendChild(valueNode);

                        valueNode = langInfoDoc.CreateElement("CS_LANGPACK_SIZE");
                        CreateAttribute(ref valueNode, "Enabled", idx);
                        valueNode.InnerText = sizeString.ToString(NumberFormatInfo.InvariantInfo);
                        langTag.AppendChild(valueNode);

                        valueNode = langInfoDoc.CreateElement("CS_LANGPACK_NAME");
                        CreateAttribute(ref valueNode, "Enabled", idx);
                        valueNode.InnerText = nameString;
                        langTag.AppendChild(valueNode);
                    }
                }

                // The result is cached in langRadioInfo, which DelLangPackRequest,
                // ChkLangPackAdding and IsLangPackUpdateNeeded read.
                xmlBuffer = langInfoDoc.OuterXml;
                LoadXmlString(ref langRadioInfo, xmlBuffer);
            }
            catch (CCustomException ce)
            {
                throw ce;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function deletes Language Packs on the device
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <param name="packIDs">the culture codes of language pack to be deleting</param>
        /// <param name="setProgressBar">the pointer of progressbar setting function</param>
        public void DelLangPackRequest(IRadioCodeplugController interfaceRCPCtrl, ArrayList packIDs, constants.CCPTags.SetProgressBar setProgressBar)
        {
            // Running total of progress reported; it is added to a custom exception so the caller
            // knows how much progress was shown before the failure.
            uint pBarCount = 0;
            try
            {
                // Check the deleted packages are valid or not.
                int deletingPacks = packIDs.Count;
                // Reads langRadioInfo, so ReadLangPackInfo must have run first; the group's
                // children include CS_AVAIL_MEMORY as well as the pack entries, and all are
                // counted here.
                XmlNode nodes = langRadioInfo.DocumentElement.ChildNodes[0];
                int packsOnRadio = nodes.ChildNodes.Count;
                if (deletingPacks > packsOnRadio)
                {
                    CCustomException exception = CCustomExceptionHandler.CreateException(Convert.ToUInt32((CCustomException.HRESULT)0x0459, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "DelLangPackRequest",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exception;
                }

                int posIndex = 0;
                int byteLength = 0;
                // Request layout is a 1-byte count followed by a 16-byte ID per pack; two IDs give
                // 1 + 2*16 = 33 bytes.
                byte[] byteValArray = new byte[deletingPacks * 16 + 1];

                byte[] byteArray = null;
                byteLength = 1;
                // The count is written into a single byte at offset 0.
                dataConvert.LCvtIntToByteArray(deletingPacks, out byteArray, byteLength);
                ArrayCopy(byteArray, 0, byteValArray, posIndex, byteLength);

                if (setProgressBar != null)
                {
                    // The fixed steps 25 + 10 + 40 + 25 sum to 100, on top of whatever the
                    // controller reports.
                    pBarCount += 25;
                    setProgressBar(25);
                }

                string delID = string.Empty;
                for (int idx = 0; idx < packIDs.Count; idx++)
                {
                    // On the first pass this skips the 1-byte count; afterwards it steps by the 16
                    // bytes of the previous ID.
                    posIndex += byteLength;
                    byteLength = 16;
                    delID = (string)packIDs[idx];
                    // Each ID is converted into exactly 16 bytes, matching the 16-byte ID field
                    // the radio reports.
                    dataConvert.LCvtUnicodeString2ByteArray(delID, out byteArray, byteLength);
                    ArrayCopy(byteArray, 0, byteValArray, posIndex, byteLength);
                }

                if (setProgressBar != null)
                {
                    pBarCount += 10;
                    setProgressBar(10);
                }

                uint pBarCountForController = 0;
                // The controller reports its own progress through pBarCountForController, which is
                // added to the running total.
                interfaceRCPCtrl.DeleteLanguagePack(ref byteValArray, ref pBarCountForController);
                pBarCount += pBarCountForController;

                if (setProgressBar != null)
                {
                    pBarCount += 40;
                    setProgressBar(40); 
                }

                string temp = string.Empty;
                // Re-reads the radio so langRadioInfo reflects the deletion before the change log
                // is cleared.
                ReadLangPackInfo(interfaceRCPCtrl, ref temp);
                cpXmlHandling.ClearChangeLog();

                if (setProgressBar != null)
                {
                    pBarCount += 25;
                    setProgressBar(25);
                }

            }
            catch (CCustomException cce)
            {
                // Adds the progress already shown to the exception before passing it on.
                cce.pBarCount += pBarCount;
                throw (cce);
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function loads language packages to a device
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <param name="xmlBuffer">the xml format string of language pack</param>
        /// <param name="setProgressBar">the pointer of progressbar setting function</param>
        public void AddLangPackRequest(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer, constants.CCPTags.SetProgressBar setProgressBar)
        {
            // Running total of progress reported by this method and the controller.
            uint pBarCount = 0;
            XmlDocument xmlDoc = new XmlDocument();
            string xmlString = string.Empty;
            try
            {
                // File bytes are copied from lpkgData below, so if no file scan has run yet one is
                // done now; its XML output is not used here.
                if (lpkgData == null)
                {
                    GetAvailLangPackInfo(interfaceRCPCtrl, ref xmlString);
                }

                LoadXmlString(ref xmlDoc, xmlBuffer);

                // The request must have exactly one child under its root, the CS_LANGPACK_TYPE_GRP
                // group.
                if (xmlDoc.DocumentElement.ChildNodes.Count != 1)
                {
                    CCustomException exception = CCustomExceptionHandler.CreateException(Convert.ToUInt32((CCustomException.HRESULT)0x0444, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "AddLangPackRequest",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                    throw exception;
                }

                XmlNode nodes = xmlDoc.DocumentElement.ChildNodes[0];
                int nodesCnt = nodes.ChildNodes.Count;
                // An empty group returns at once, with no device calls and no progress reported.
                if (nodesCnt == 0)
                {
                    return;
                }

                int byteValArrayLength = 0;
                // Every pack child must have a CS_LANGPACK_SIZE element, otherwise the indexer
                // returns null and InnerText throws.
                for (int idx = 0; idx < nodesCnt; idx++)
                {
                    string psize = nodes.ChildNodes[idx]["CS_LANGPACK_SIZE"].InnerText;
                    byteValArrayLength += int.Parse(psize, NumberFormatInfo.InvariantInfo);
                }
                if (setProgressBar != null)
                {
                    pBarCount += 5;
                    setProgressBar(5);
                }

                // Adds 20 bytes per pack (4-byte size and 16-byte ID) and one count byte; two
                // packs of 1000 and 500 bytes give 1500 + 40 + 1 = 1541.
                byteValArrayLength += nodesCnt * 20 + 1;
                byte[] byteValArray = new byte[byteValArrayLength];

                string temp = string.Empty;
                // Current radio packs are read so that IDs already on the radio can be deleted
                // before adding.
                ReadLangPackInfo(interfaceRCPCtrl, ref temp);
                if (setProgressBar != null)
                {
                    pBarCount += 10;
                    setProgressBar(10);
                }

                XmlDocument oldLangDoc = new XmlDocument();
                LoadXmlString(ref oldLangDoc, temp);

                string inID = string.Empty;
                int packSize = 0;
                int listIDValue = 0;

                // Sized for a 1-byte count plus 256 IDs of 16 bytes each (1 + 256*16 = 4097).
                byte[] requestIDs = new byte[4097];
                int deletePacks = 0;
                string res = string.Empty;
                // Delete IDs start at offset 1; the count byte at offset 0 is written after the
                // loop, once the number of matches is known.
                int delPosIndex = 1;
                int delByteLength = 16;
                int posIndex = 0;
                int byteLength = 0;
                byte[] byteArray = null;

                // Add the requested packs' number
                byteLength = 1;
                dataConvert.LCvtIntToByteArray(nodesCnt, out byteArray, byteLength);
                ArrayCopy(byteArray, 0, byteValArray, posIndex, byteLength);

                // XPath queries on the radio document use a namespace manager bound to that
                // document's namespace.
                XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(oldLangDoc.NameTable);
                nsmgr.AddNamespace(string.Empty, oldLangDoc.NamespaceURI);

                if (setProgressBar != null)
                {
                    pBarCount += 5;
                    setProgressBar(5);
                }

                // Add the requested packs' information
                for (int idx = 0; idx < nodesCnt; idx++)
                {
                    XmlNode oneNode = nodes.ChildNodes[idx];
                    inID = oneNode["CS_LANGPACK_ID"].InnerText;
                    packSize = int.Parse(oneNode["CS_LANGPACK_SIZE"].InnerText, NumberFormatInfo.InvariantInfo);
                    // The attribute named by LISTID is used as the index into lpkgData, so it must
                    // match the file's position from the last GetAvailLangPackInfo scan.
                    listIDValue = int.Parse(oneNode.Attributes[LISTID].InnerText, NumberFormatInfo.InvariantInfo);

                    res = "descendant::CS_LANGPACK_TYPE[CS_LANGPACK_ID=\"" + inID + "\"]";
                    XmlNode idNode = oldLangDoc.SelectSingleNode(res, nsmgr);
                    // A pack already on the radio is queued for deletion so the add replaces it
                    // instead of duplicating it.
                    if (idNode != null)
                    {
                        dataConvert.LCvtUnicodeString2ByteArray(inID, out byteArray, delByteLength);
                        ArrayCopy(byteArray, 0, requestIDs, delPosIndex, delByteLength);
                        deletePacks += 1;
                        delPosIndex += delByteLength;
                    }

                    // Per pack the request holds a 4-byte size, a 16-byte ID and then the file
                    // data; on the first pass this step skips the count byte.
                    posIndex += byteLength;
                    byteLength = 4;
                    dataConvert.LCvtIntToByteArray(packSize, out byteArray, byteLength);
                    ArrayCopy(byteArray, 0, byteValArray, posIndex, byteLength);

                    posIndex += byteLength;
                    byteLength = 16;
                    dataConvert.LCvtUnicodeString2ByteArray(inID, out byteArray, byteLength);
                    ArrayCopy(byteArray, 0, byteValArray, posIndex, byteLength);

                    posIndex += byteLength;
                    byteLength = packSize;
                    // Copies the first packSize bytes of the stored file, with packSize taken from
                    // the request XML rather than from the file length.
                    ArrayCopy(lpkgData[listIDValue], 0, byteValArray, posIndex, byteLength);
                }

                if (setProgressBar != null)
                {
                    pBarCount += 10;
                    setProgressBar(10);
                }

                // End offset of the last pack's data; the trimmed copy holds exactly the bytes
                // written.
                int requestPacksDataLen = posIndex + byteLength;
                byte[] requestPacksData = new byte[requestPacksDataLen];
                ArrayCopy(byteValArray, 0, requestPacksData, 0, requestPacksDataLen);

                // Delete the existing Language Pack
                delPosIndex = 0;
                // Writes the final match count into the count byte at offset 0 of the delete
                // buffer.
                delByteLength = 1;
                dataConvert.LCvtIntToByteArray(deletePacks, out byteArray, delByteLength);
                ArrayCopy(byteArray, 0, requestIDs, delPosIndex, delByteLength);

                uint pBarCountForController = 0;
                // The delete request is sent even when no IDs matched, with the count byte set to
                // zero.
                interfaceRCPCtrl.DeleteLanguagePack(ref requestIDs, ref pBarCountForController);
                pBarCount += pBarCountForController;

                if (setProgressBar != null)
                {
                    pBarCount += 30;
                    setProgressBar(30);
                }

                // Add requested Language Pack
                pBarCountForController = 0;
                // Adding comes after deleting, so replaced packs are gone before their new
                // versions are written.
                interfaceRCPCtrl.AddLanguagePack(ref requestPacksData, ref pBarCountForController);
                pBarCount += pBarCountForController;

                if (setProgressBar != null)
                {
                    pBarCount += 30;
                    setProgressBar(30);
                }

                // Gets current Language Pack information
                ReadLangPackInfo(interfaceRCPCtrl, ref temp);
                // The radio is re-read first so langRadioInfo reflects the new packs, then the
                // change log is cleared.
                cpXmlHandling.ClearChangeLog();

                if (setProgressBar != null)
                {
                    pBarCount += 5;
                    setProgressBar(5);
                }

            }
            catch (CCustomException cce)
            {
                throw (cce);
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function attaches all child nodes of a language pack to its parents node
        /// </summary>
        /// <param name="langGRP">the pointer of the xml element of language group</param>
        /// <param name="byteArray">the byte data of the one language pack</param>
        /// <param name="listIDValue">the list ID of the language pack</param>
        public void AttachLangNodes(XmlNode langGRP, byte[] byteArray, int listIDValue, List<string> surrportedLangID)
        {
            // Header layout: 16-byte ID at offset 0, version at 16, revision at 20, size at 24 and
            // a 100-byte name at 28, ending at 128, the minimum file length GetAvailLangPackInfo
            // checks.
            try
            {
                // New nodes are created in the group's own document so they can be appended to it.
                XmlDocument langInfoDoc = langGRP.OwnerDocument;

                string idString = string.Empty;
                string verString = string.Empty;
                string revString = string.Empty;
                int tempVal = 0;
                int sizeString = 0;
                string nameString = string.Empty;
                byte[] valueArray;

                int posIdx = 0;
                int len = 0;

                //Cuture Culture String
                len = 16;
                valueArray = new byte[len];
                Array.Copy(byteArray, posIdx, valueArray, 0, len);
                // The ID is lowercased, and List.Contains is case-sensitive, so only lowercase
                // entries in the supported list can match.
                idString = CDataConvert.LCvtByteArray2UnicodeString(valueArray);
                idString = idString.ToLowerInvariant();

                // idString value must be in EMEA, NA, LA or ASIA language sets, otherwise return.
                if (!surrportedLangID.Contains(idString))
                {
                    // Unsupported packs are skipped silently, without a node or an error.
                    return;
                }

                // Major Version Value
                posIdx += len;
                len = 4;
                valueArray = new byte[len];
                Array.Copy(byteArray, posIdx, valueArray, 0, len);
                // Header numbers use the LCvt converters, while radio records in ReadLangPackInfo
                // use the BCvt ones.
                dataConvert.LCvtByteArrayToInt(ref valueArray, out tempVal);
                verString = tempVal.ToString(NumberFormatInfo.InvariantInfo);

                // Revision Value
                posIdx += len;
                len = 4;
                valueArray = new byte[len];
                Array.Copy(byteArray, posIdx, valueArray, 0, len);
                dataConvert.LCvtByteArrayToInt(ref valueArray, out tempVal);
                revString = tempVal.ToString(NumberFormatInfo.InvariantInfo);

                // Size Value
                posIdx += len;
                len = 4;
                valueArray = new byte[len];
                Array.Copy(byteArray, posIdx, valueArray, 0, len);
                // This size is what AddLangPackRequest later uses as the number of file bytes to
                // send.
                dataConvert.LCvtByteArrayToInt(ref valueArray, out sizeString);

                // Name String
                posIdx += len;
                len = 100;
                valueArray = new byte[len];
                Array.Copy(byteArray, posIdx, valueArray, 0, len);
                nameString = CDataConvert.LCvtByteArray2UnicodeString(valueArray);

                XmlNode langTag = langInfoDoc.CreateElement(CS_LANGPACK_TYPE);
                // Enabled holds the file's index in lpkgData.
                CreateAttribute(ref langTag, "Enabled", listIDValue);
                langGRP.AppendChild(langTag);

                XmlNode valueNode = langInfoDoc.CreateElement("CS_LANGPACK_ID");
                valueNode.InnerText = idString;
                CreateAttribute(ref valueNode, "Enabled", listIDValue);
                langTag.AppendChild(valueNode);

                valueNode = langInfoDoc.CreateElement("CS_LANGPACK_VER");
                CreateAttribute(ref valueNode, "Enabled", listIDValue);
                valueNode.InnerText = verString + "." + revString;
                langTag.AppendChild(valueNode);

                valueNode = langInfoDoc.CreateElement("CS_LANGPACK_SIZE");
                CreateAttribute(ref valueNode, "Enabled", listIDValue);
                valueNode.InnerText = sizeString.ToString(NumberFormatInfo.InvariantInfo);
                langTag.AppendChild(valueNode);

                valueNode = langInfoDoc.CreateElement("CS_LANGPACK_NAME");
                CreateAttribute(ref valueNode, "Enabled", listIDValue);
                valueNode.InnerText = nameString;
                langTag.AppendChild(valueNode);
            }
            catch (CCustomException cce)
            {
                throw cce;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function checks the space wether is enough to store the new language packs
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <param name="xmlBuffer">the language packs data</param>
        /// <param name="addable">the checking result of the space enough or not</param>
        public void ChkLangPackAdding(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer, out bool addable)
        {
            // Nothing here catches exceptions; failures from parsing or the device pass straight
            // to the caller.
            uint langPackSize = 0;
            uint delLangPackSize = 0;
            XmlDocument requestDoc = new XmlDocument();
            LoadXmlString(ref requestDoc, xmlBuffer);
            // The request's group is de-duplicated in place before sizes are summed, and xmlBuffer
            // is rewritten from the edited document.
            XmlNode requestRootNode = requestDoc.DocumentElement["CS_LANGPACK_TYPE_GRP"];

            string temp = string.Empty;
            // Refreshes langRadioInfo so the free memory and installed pack sizes are current.
            ReadLangPackInfo(interfaceRCPCtrl, ref temp);

            availMemorySize = Convert.ToUInt32(langRadioInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"]["CS_AVAIL_MEMORY"].InnerText, NumberFormatInfo.InvariantInfo);
            XmlNode supportPacksNode = langRadioInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"];

            XmlNode eachLangPackNode;
            uint eachLangPackSize = 0;
            string reqLanguageID = string.Empty;

            RemoveDupLangugePack(ref requestRootNode);

            // Sums each requested size; when the same ID is already on the radio its size counts
            // as reclaimable, since AddLangPackRequest deletes it first.
            for (int index = 0; index < requestRootNode.ChildNodes.Count; index++)
            {
                eachLangPackNode = requestRootNode.ChildNodes[index];
                eachLangPackSize = Convert.ToUInt32(eachLangPackNode["CS_LANGPACK_SIZE"].InnerText, NumberFormatInfo.InvariantInfo);
                langPackSize += eachLangPackSize;
                reqLanguageID = eachLangPackNode["CS_LANGPACK_ID"].InnerText;
                string res = "descendant::CS_LANGPACK_TYPE[CS_LANGPACK_ID=\"" + reqLanguageID + "\"]";
                XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(requestDoc.NameTable);
                nsmgr.AddNamespace(string.Empty, requestDoc.NamespaceURI);
                eachLangPackNode = supportPacksNode.SelectSingleNode(res, nsmgr);
                if (eachLangPackNode != null)
                {
                    eachLangPackSize = Convert.ToUInt32(eachLangPackNode["CS_LANGPACK_SIZE"].InnerText, NumberFormatInfo.InvariantInfo);
                    delLangPackSize += eachLangPackSize;
                }
            }

            xmlBuffer = requestDoc.OuterXml;

            // Example: requests of 3000 bytes, replacing a 1000-byte pack, with 2500 free, give
            // 3000 ≤ 3500, so the packs are addable.
            if (langPackSize > delLangPackSize + availMemorySize)
            {
                addable = false;
            }
            else
            {
                addable = true;
            }
        }

        /// <summary>
        /// This function check wether the device needs to be updated and returns update info to above layer
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <param name="xmlBuffer">the xml format string of CT package information</param>
        /// <param name="needed">the checking result of the update needed or not</param>
        public void IsLangPackUpdateNeeded(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer, out bool needed)
        {
            // Stays false on early errors and when the codeplug version is too low.
            needed = false;
            string temp = string.Empty;
            try
            {
                // Refreshes langFileInfo and lpkgData from the pack files before comparing.
                GetAvailLangPackInfo(interfaceRCPCtrl, ref temp);

                XmlNode fileNode = langFileInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"];
                XmlNode packNode;
                string strVal = string.Empty;

                XmlDocument updateLangPackInfo = new XmlDocument();
                updateLangPackInfo.CreateXmlDeclaration("1.0", "utf-8", string.Empty);

                XmlElement updateLangPacksElement = updateLangPackInfo.CreateElement("UPDATES");
                updateLangPackInfo.AppendChild(updateLangPacksElement);

                // Output uses the UPDATES/CS_LANGPACK_TYPE_GRP shape with one group, the
                // single-child form AddLangPackRequest checks for.
                updateLangPackInfo.DocumentElement.AppendChild(updateLangPackInfo.CreateNode(XmlNodeType.Element, "CS_LANGPACK_TYPE_GRP", string.Empty));

                // Refreshes langRadioInfo; availMemorySize is read from it as well.
                ReadLangPackInfo(interfaceRCPCtrl, ref strVal);
                availMemorySize = Convert.ToUInt32(langRadioInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"]["CS_AVAIL_MEMORY"].InnerText, NumberFormatInfo.InvariantInfo);
                packNode = langRadioInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"];

                string strCPVer = string.Empty;
                interfaceRCPCtrl.IoControl("QUERYRADIOCODEPLUGVERSION", ref strCPVer);
                // Only the first two characters of the codeplug version are compared as a number;
                // a shorter string makes Substring throw.
                strCPVer = strCPVer.Substring(0, 2);
                int nCPVer = Convert.ToInt32(strCPVer, CultureInfo.InvariantCulture);

                string requiredCPVer = string.Empty;
                fldRange.GetLangPackCPVer(ref requiredCPVer);

                // Below the required codeplug version no update is offered and xmlBuffer is left
                // unchanged.
                if (nCPVer >= Convert.ToInt32(requiredCPVer, CultureInfo.InvariantCulture))
                {
                    // The path begins with "//", so it selects every CS_LANGPACK_TYPE in the radio
                    // document regardless of the context node.
                    XmlNodeList equipCtStringsListOnRadio = packNode.ChildNodes[0].SelectNodes("//CS_LANGPACK_TYPE");
                    string langPackOnRadioVersion = string.Empty;
                    string equipCtStringIDOnRadio = string.Empty;

                    for (int idx = 0; idx < equipCtStringsListOnRadio.Count; idx++)
                    {
                        // Child 0 is the ID and child 1 the version, the order ReadLangPackInfo
                        // writes them in.
                        equipCtStringIDOnRadio = equipCtStringsListOnRadio[idx].ChildNodes[0].InnerXml.ToString();
                        langPackOnRadioVersion = equipCtStringsListOnRadio[idx].ChildNodes[1].InnerXml.ToString();
                        // Relative path from the file group, matching file packs with the same ID
                        // as the radio pack.
                        string id = "CS_LANGPACK_TYPE[CS_LANGPACK_ID= \"" + equipCtStringIDOnRadio + "\"]";

                        XmlNodeList ctStringsListOnPC = fileNode.SelectNodes(id);

                        if (ctStringsListOnPC != null)
                        {
                            XmlNode descendantNode;
                            for (int i = 0; i < ctStringsListOnPC.Count; i++)
                            {
                                string langPackOnPCVersion = ctStringsListOnPC[i].ChildNodes[1].InnerXml.ToString();
                                // Only a file newer than the radio copy is added; with radio "2.9"
                                // and file "2.10" an update is needed, and equal or older versions
                                // are skipped.
                                if (CompareLangPackVersion(langPackOnRadioVersion, langPackOnPCVersion) < 0)
                                {
                                    // Deep import copies the file entry with its children and
                                    // attributes, including the Enabled file index.
                                    descendantNode = updateLangPackInfo.ImportNode(ctStringsListOnPC[i], true);
                                    updateLangPackInfo.DocumentElement.ChildNodes[0].AppendChild(descendantNode);
                                    needed = true;
                                }
                            }
                        }
                    }

                    // return update info to the above layer
                    xmlBuffer = updateLangPackInfo.OuterXml.ToString();
                }
                else
                {
                    // Codeplug version too low, so no update is reported.
                    needed = false;
                }
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// This function check wether the device needs to be recovered and return recovery info to above layer
        /// </summary>
        /// <param name="interfaceRCPCtrl">the pointer of device controller</param>
        /// <param name="xmlBuffer">the xml format string of CT package information</param>
        /// <param name="needed">the checking result of the recovery needed or not</param>
        public void IsLangPackRecoverNeeded(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer, out bool needed)
        {
            // Nothing here catches exceptions; failures pass to the caller.
            needed = false;
            string temp = string.Empty;
            GetAvailLangPackInfo(interfaceRCPCtrl, ref temp);

            XmlNode fileNode = langFileInfo.DocumentElement["CS_LANGPACK_TYPE_GRP"];
            // Removes CS_AVAIL_MEMORY from the cached langFileInfo itself, leaving only pack
            // entries in its group.
            XmlNode availNode = fileNode.SelectSingleNode("CS_AVAIL_MEMORY");
            fileNode.RemoveChild(availNode);

            string strCPVer = string.Empty;
            interfaceRCPCtrl.IoControl("QUERYRADIOCODEPLUGVERSION", ref strCPVer);
            strCPVer = strCPVer.Substring(0, 2);
            int nCPVer = Convert.ToInt32(strCPVer, CultureInfo.InvariantCulture);

            string minCPVer = string.Empty;
            fldRange.GetLangPackCPVer(ref minCPVer);

            // Below the minimum codeplug version no recovery is offered and xmlBuffer is left
            // unchanged; otherwise needed is set to true whatever the group holds.
            if (nCPVer >= Convert.ToInt32(minCPVer, NumberFormatInfo.InvariantInfo))
            {
                // Duplicate packs are removed before the group is filtered by region into the
                // returned XML string.
                RemoveDupLangugePack(ref fileNode);
                xmlBuffer = FilterPackByRegion(fileNode);
                needed = true;
            }
            else
            {
                needed = false;
            }

        }

    }
}
