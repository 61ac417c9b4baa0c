/*
 * Keeps a list of keys in an XML document held in memory and persisted to one file in the user's
 * application-data folder. On disk, an outer ARCHIVE document holds in its RADIO element, as
 * Base64, the inner document after CSecure signing and encryption. LoadXml undoes this through
 * ReadEncryptedFile, DecryptData and VerificateData, and SaveXml rebuilds it through EncryptData
 * and InitializeXml. The static constructor creates the single instance, which writes an empty
 * radios file on first run or loads the existing one. Most public methods reload the file before
 * acting and save after changing it; UpdateKeyById and IsIdExist use the in-memory copy as it
 * stands.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Pritatro.Common.LegacyCustomException;
using menuhandler;

namespace Pritatro.Common.Communication.CommonUtil
{
    public sealed class EltazoXmlHandler : IEltazoHandler
    {
        /// <summary>
        /// The constructor does file I/O, so any failure there surfaces as
        /// TypeInitializationException on the first access to Instance.
        /// </summary>
        public static IEltazoHandler Instance { get; }
        /// <summary>
        /// _xmlDoc holds the inner document: a radios root whose key children carry id and guid
        /// attributes and hold the key value as text.
        /// </summary>
        private readonly XmlDocument _xmlDoc = new XmlDocument();
        private readonly string _xmlFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Pritatro", "user_data.lmx");

        #region private constants

        private const string IdString = "id";
        private const string GuidString = "guid";

        private const string RadiosString = "radios";
        private const string ValueString = "Value";
        private const string RadioString = "RADIO";
        private const string ArchiveString = "ARCHIVE";
        private const string CopyrightString = "COPYRIGHT";
        private const string EncodingString = "ENCODING";
        private const string Base64String = "Base64";
        private const string KeyString = "key";

        /// <summary>
        /// The XPath "//radios" finds the radios element at any depth, and "//radios/key" selects
        /// its key children.
        /// </summary>
        private const string DoubleSlashRadios = "//radios";
        private const string DoubleSlashRadiosSlashKey = "//radios/key";

        private const string CopyrightPritatroFormat = @"Copyright (c) {0:yyyy} Pritatro Solutions, Inc. All Rights Reserved.";

        #endregion private constants

        static EltazoXmlHandler()
        {
            Instance = new EltazoXmlHandler();
        }

        private EltazoXmlHandler()
        {
            // On first run an empty radios root is created and saved at once, so the file exists
            // in its encoded form before any key is added.
            if (!File.Exists(_xmlFilename))
            {
                _xmlDoc.AppendChild(_xmlDoc.CreateNode(XmlNodeType.Element, RadiosString, ""));
                SaveXml();
            }
            else
            {
                LoadXml();
            }
        }

        private void ReadEncryptedFile(out byte[] rawByteXML)
        {
            try
            {
                using (FileStream fileInfo = new FileStream(_xmlFilename, FileMode.Open))
                {
                    rawByteXML = new byte[fileInfo.Length];
                    fileInfo.Read(rawByteXML, 0, (int)fileInfo.Length);
                }
            }
            catch (FileNotFoundException exc)
            {
                // FileNotFoundException derives from IOException, so this handler must come before
                // the IOException one or it would never run.
                throw new Cps2Exception(Cps2ErrorCodes.FILE_NO_EXIST_ERROR, exc);
            }
            catch (IOException exc)
            {
                throw new Cps2Exception(Cps2ErrorCodes.DATAREAD_ERROR, exc);
            }
        }

        private void DecryptData(out byte[] xmlData, byte[] rawByteXml)
        {
            string strXml = Encoding.UTF8.GetString(rawByteXml);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(strXml);
            XmlNodeList ndRadioList = doc.GetElementsByTagName(RadioString);

            // Only the first RADIO element is used. Malformed outer XML or bad Base64 throws
            // XmlException or FormatException here rather than Cps2Exception.
            string encodedData = ndRadioList[0].InnerText;
            byte[] tmpPointer = Convert.FromBase64String(encodedData);

            xmlData = null;
            try
            {
                // Any exception from the decrypt call is rethrown as DECRYPT_DATA_ERROR.
                new CSecure().DecryptFile(tmpPointer, ref xmlData, false, CSecure.EncryptType.ARCHIVESANDVIEWS);
            }
            catch (Exception exc)
            {
                throw new Cps2Exception(Cps2ErrorCodes.DECRYPT_DATA_ERROR, exc);
            }
        }

        private string VerificateData(byte[] xmlData)
        {
            string strTempXml = Encoding.UTF8.GetString(xmlData);

            // The text is passed by ref, and whatever VerifySignature leaves in it is what LoadXml
            // parses; any status other than PASSED aborts the load.
            var status = CSecure.VerifySignature(CSecure.SignatureType.ARCHIVES, ref strTempXml);
            if (CSecure.VerificationStatus.PASSED != status)
            {
                string strErrorMessage = string.Format(CultureInfo.InvariantCulture, "{0} failed.", "VerifySignature");
                throw new Cps2Exception(Cps2ErrorCodes.FILE_SIGNATURE_VERIFY_ERROR, strErrorMessage);
            }

            return strTempXml;
        }

        private void LoadXml()
        {
            // The steps must run in this order, the reverse of SaveXml, and any of them can throw
            // before _xmlDoc is touched.
            ReadEncryptedFile(out byte[] rawByteXml);

            DecryptData(out byte[] xmlData, rawByteXml);

            string strXml = VerificateData(xmlData);
            _xmlDoc.LoadXml(strXml);
        }

        private void EncryptData(string xmlString, out byte[] encodedBuffer)
        {
            try
            {
                // Signing is applied to the text before UTF-8 encoding and encryption, which
                // matches VerificateData running after DecryptData on load.
                CSecure.ApplySignature(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resources") + Path.DirectorySeparatorChar, CSecure.SignatureType.ARCHIVES, ref xmlString);

                byte[] rawByteXml = Encoding.UTF8.GetBytes(xmlString);

                encodedBuffer = new byte[0];
                new CSecure().EncryptFile(rawByteXml, ref encodedBuffer, false, CSecure.EncryptType.ARCHIVESANDVIEWS);
            }
            catch (Exception exc)
            {
                throw new Cps2Exception(Cps2ErrorCodes.ENCRYPT_DATA_ERROR, exc);
            }
        }

        private void InitializeXml(XmlDocument archive, byte[] encodedBuffer)
        {
            XmlElement xmlElement = archive.CreateElement(ArchiveString);
            archive.AppendChild(xmlElement);
            string copyright = string.Format(CopyrightPritatroFormat, DateTime.Now);

            if (archive.DocumentElement != null)
            {
                archive.DocumentElement.SetAttribute(CopyrightString, copyright);
                XmlElement radioElement = archive.CreateElement(RadioString);
                radioElement.SetAttribute(EncodingString, Base64String);
                radioElement.InnerText = Convert.ToBase64String(encodedBuffer);
                archive.DocumentElement?.AppendChild(radioElement);
            }
        }

        private void SaveXml()
        {
            // Each save rewrites the whole file, and FileMode.Create truncates the old one.
            EncryptData(_xmlDoc.OuterXml, out byte[] encodedBuffer);

            XmlDocument archive = new XmlDocument();
            InitializeXml(archive, encodedBuffer);

            byte[] data = Encoding.UTF8.GetBytes(archive.OuterXml);
            // The folder is created on the first save if it is missing.
            if (!Directory.Exists(Path.GetDirectoryName(_xmlFilename)))
                Directory.CreateDirectory(Path.GetDirectoryName(_xmlFilename));
            using (FileStream fileInfo = new FileStream(_xmlFilename, FileMode.Create, FileAccess.Write))
            {
                fileInfo.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Adds new key to file
        /// </summary>
        /// <param name="keyId">Name of the key (this field is displayed in CPS)</param>
        /// <param name="key">Value of the key</param>
        /// <param name="guid">Guid of the key</param>
        /// <exception cref="Cps2Exception">Thrown when value does not satisfy required format or key with same id already exists</exception>
        public void AddKey(string keyId, string key, string guid)
        {
            // Reloading first lets the duplicate check see the keys currently in the file; only
            // ids are checked, and the guid is stored as given.
            LoadXml();

            if (IsIdExist(keyId))
            {
                string strErrorMessage = string.Format(CultureInfo.InvariantCulture, "The {0} {1} is duplicated.",
                                                        "keyId", keyId);
                throw new Cps2Exception(Cps2ErrorCodes.KEY_ID_DUPLICATED_ERROR, strErrorMessage);
            }

            XmlNode ndRadios = _xmlDoc.SelectSingleNode(DoubleSlashRadios);
            XmlNode ndKey = _xmlDoc.CreateNode(XmlNodeType.Element, KeyString, null);

            //needed because of the nullref exception warning
            if (ndRadios != null)
                ndRadios.AppendChild(ndKey);

            XmlAttribute aName = _xmlDoc.CreateAttribute(IdString);
            aName.Value = keyId;

            if (ndKey.Attributes != null)
            {
                ndKey.Attributes.SetNamedItem(aName);
                XmlAttribute guidString = _xmlDoc.CreateAttribute(GuidString);
                guidString.Value = guid;
                ndKey.Attributes.SetNamedItem(guidString);
            }

            XmlText aTxt = _xmlDoc.CreateTextNode(key);
            ndKey.AppendChild(aTxt);
            SaveXml();
        }

        public void UpdateKeyById(string keyId, string newKey)
        {
            // This works on the in-memory document without reloading; only the first key with a
            // matching id is changed and saved, and nothing is written if none matches.
            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            if (ndLst == null)
                return;

            foreach (XmlNode nd in ndLst)
            {
                if (nd.Attributes == null || keyId != nd.Attributes[IdString].Value)
                    continue;
                nd.InnerText = newKey;
                SaveXml();
                break;
            }
        }

        ///<summary>
        /// Based on the column to be updated and the new value, updated the xml file
        ///</summary>
        public LocalPreSharedKey UpdateKey(string keyGuid, string valueToChange, string fieldToChange)
        {
            // The comparison is exact and case-sensitive: "Value" replaces the key text by guid,
            // while any other field name, even "value", renames the key's id.
            return fieldToChange == ValueString ? UpdateKeyByGuid(keyGuid, valueToChange) : UpdateKeyAlias(keyGuid, valueToChange);
        }


        ///<summary>
        ///Updates the xml file based on the guid
        ///</summary>
        public LocalPreSharedKey UpdateKeyByGuid(string keyGuid, string newKey)
        {
            LoadXml();
            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            // Returns a snapshot of the updated key, or null with no save when no guid matches.
            if (ndLst == null)
                return null;

            foreach (XmlNode nd in ndLst)
            {
                if (nd.Attributes == null || keyGuid != nd.Attributes[GuidString].Value)
                    continue;
                nd.InnerText = newKey;
                var loppk = new LocalPreSharedKey(nd.Attributes[GuidString].Value, nd.Attributes[IdString].Value,
                                          nd.InnerText);
                SaveXml();
                return loppk;
            }
            return null;
        }

        ///<summary>
        ///Updates the xml file based on the guid
        ///</summary>
        public LocalPreSharedKey UpdateKeyAlias(string oldKeyGuid, string newKey)
        {
            LoadXml();

            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            
            LocalPreSharedKey newPssKey = null;
            if (ndLst == null)
                return null;

            foreach (XmlNode nd in ndLst)
            {
                // Every key's id, including that of the key being renamed, is compared with the
                // new name before its guid is checked, so renaming a key to its current id throws.
                if (nd.Attributes != null)
                {
                    if (nd.Attributes[IdString].Value == newKey)
                    {
                        string strErrorMessage = string.Format(CultureInfo.InvariantCulture, "The key {0} is duplicated with that of {1}.",
                                                                newKey, IdString);
                        throw new Cps2Exception(Cps2ErrorCodes.KEY_ID_DUPLICATED_ERROR, strErrorMessage);
                    }
                    if (oldKeyGuid != nd.Attributes[GuidString].Value)
                        continue;
                }
                // The loop does not stop after renaming, so later keys are still checked for
                // duplicates. A throw comes before SaveXml, so the file keeps the old id even
                // though _xmlDoc may already hold the rename until the next reload.
                nd.Attributes[IdString].Value = newKey;
                newPssKey = new LocalPreSharedKey(nd.Attributes[GuidString].Value, nd.Attributes[IdString].Value, nd.InnerText);
            }
            // The file is saved even when no guid matched, and null is returned in that case.
            SaveXml();
            return newPssKey;
        }

        /// <summary>
        /// Check whether a key with given id already exists
        /// </summary>
        /// <param name="keyId">Id of the key to check</param>
        /// <returns>True if key with given id already exists, false otherwise</returns>
        public bool IsIdExist(string keyId)
        {
            // Reads the in-memory document without reloading, while AddKey reloads just before
            // calling it; keys without an id are skipped.
            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            if (ndLst == null)
                return false;

            foreach (XmlNode nd in ndLst)
            {
                if (nd.Attributes?[IdString] == null || keyId != nd.Attributes[IdString].Value)
                    continue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get all preshared keys
        /// </summary>
        /// <returns>List of keys stored in the file</returns>
        public List<LocalPreSharedKey> GetKeys()
        {
            LoadXml();

            var keys = new List<LocalPreSharedKey>();
            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            if (ndLst == null)
                return keys;

            foreach (XmlNode nd in ndLst)
            {
                if (nd.Attributes?[IdString] == null)
                    continue;

                // A key with no guid gets one generated and saved at once, so reading keys can
                // rewrite the file.
                var pssKey = new LocalPreSharedKey
                {
                    Id = nd.Attributes[IdString].Value,
                    Guid = nd.Attributes[GuidString] == null ?
                                                            CreateNewGuidForId(nd.Attributes[IdString].Value) :
                                                            nd.Attributes[GuidString].Value,
                    Key = nd.InnerText
                };
                keys.Add(pssKey);
            }
            return keys;
        }

        private string CreateNewGuidForId(string id)
        {
            // The guid is generated before the search, and an empty string comes back if no key
            // has the id.
            var newGid = Guid.NewGuid().ToString();

            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            if (ndLst == null)
                return string.Empty;

            foreach (XmlNode nd in ndLst)
            {
                // Only the first key with the id receives the new guid.
                if (nd.Attributes == null || id != nd.Attributes[IdString].Value)
                    continue;

                XmlAttribute guidString = _xmlDoc.CreateAttribute(GuidString);
                guidString.Value = newGid;
                nd.Attributes.SetNamedItem(guidString);
                SaveXml();

                return newGid;
            }
            return string.Empty;
        }

        /// <summary>
        /// Delete key from a file with given key guid
        /// </summary>
        /// <param name="keyGuid">Guid of key to delete</param>
        /// <returns>True if the key was successfuly removed, false otherwise</returns>
        public bool DeleteKey(string keyGuid)
        {
            LoadXml();

            var ndLst = _xmlDoc.SelectNodes(DoubleSlashRadiosSlashKey);
            if (ndLst == null)
                return false;

            foreach (XmlNode nd in ndLst)
            {
                // Keys without a guid attribute never match, so this cannot delete them. The first
                // match is removed and saved; if none matches, false is returned with no write.
                if ((nd.Attributes == null) || (keyGuid != nd.Attributes[GuidString]?.Value))
                    continue;
                _xmlDoc.SelectSingleNode(DoubleSlashRadios)?.RemoveChild(nd);
                SaveXml();
                return true;
            }
            return false;
        }
    }
}
