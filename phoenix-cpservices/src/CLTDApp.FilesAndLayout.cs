/*
 * Reads and writes the configuration file through a file handle kept in the fs and fi fields,
 * filters and de-duplicates language packs, forwards edit, search and lookup requests to
 * cpXmlHandling and fldRange, and converts the GUI document between its two layouts. ReadFile
 * leaves the file open with an exclusive lock, and WriteFile leaves it open read-only with read
 * sharing, so whichever ran last owns the handle. Each conversion step listed under
 * LAYOUT_CONVERSION in layoutConversionDoc is applied in document order by CvtMackinaw2Matrix.
 * CvtMatrix2Mackinaw first renumbers list IDs with ResortExList and ResetRelatedCombinedFields,
 * then undoes the steps in reverse order. Library exceptions are turned into CCustomException
 * codes, or handed to CCustomExceptionHandler.HandleE.
 */
using System.Xml;
using System.Text;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Resources;
using custom_exception;
using xml_handler;

namespace phoenix_cpservices
{
    public partial class CLTDApp
    {
        #region Public Functions
        /// <summary>
        /// filter language pack by region
        /// </summary>
        /// <param name="buffer">language pack definition from .self binary</param>
        /// <returns>updated xml doc contains only cs languages defined in cpdefines.xml</returns>
        public string FilterPackByRegion(XmlNode buffer)
        {
            XmlDocument doc = new XmlDocument();
            doc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
            // The result is wrapped in an UPDATES root holding a single group element named
            // CS_LANGPACK_TYPE plus "_GRP", and every matching pack is appended to that group.
            XmlElement root = doc.CreateElement("UPDATES");
            doc.AppendChild(root);
            doc.DocumentElement.AppendChild(
                doc.CreateNode(XmlNodeType.Element, CS_LANGPACK_TYPE + "_GRP", string.Empty));
            
            // fldRange fills this string with an XML list of culture names. Each child of its
            // first node holds one culture name, which is matched as a pack ID.
            string languages = string.Empty;
            fldRange.GetCultureNames(ref languages);
            XmlDocument languageDoc = new XmlDocument();
            languageDoc.LoadXml(languages);
            // Packs are appended in the order of the culture list, not the order in buffer. For
            // example, a culture list of en-US, fr-FR against a buffer holding en-US and de-DE
            // packs yields only the en-US pack.
            for (int i = 0; i < languageDoc.ChildNodes[0].ChildNodes.Count; i++)
            {
                // The path is relative with no axis, so it matches only direct children of buffer
                // whose CS_LANGPACK_ID child equals the culture name. SelectSingleNode takes only
                // the first such pack.
                string langCondition = CS_LANGPACK_TYPE + "[CS_LANGPACK_ID= \""
                    + languageDoc.ChildNodes[0].ChildNodes[i].InnerXml + "\"]";
                XmlNode lang = buffer.SelectSingleNode(langCondition);
                if (lang != null)
                {
                    // ImportNode with deep = true copies the pack and its subtree into doc, so
                    // buffer and its owner document are left unchanged.
                    XmlNode imported = doc.ImportNode(lang, true);
                    doc.DocumentElement.ChildNodes[0].AppendChild(imported);
                }
            }
            // Only the root element's markup is returned, without any XML declaration.
            return doc.DocumentElement.OuterXml.ToString();
        }

        /// <summary>
        /// remove language packs with same pack id, leave the newer one.
        /// </summary>
        /// <param name="addGRP">language pack group to be imported.</param>
        public static void RemoveDupLangugePack(ref XmlNode addGRP)
        {
            XmlDocument guiDoc = addGRP.OwnerDocument;
            XmlNodeList dupNodes;
            XmlNode lastNode;
            string packID = string.Empty;
            string condition = string.Empty;

            // addGRP.ChildNodes is live, so removing children changes Count during the loop. The
            // i-- below keeps the index on the node that slid into the removed slot.
            for (int i = 0; i < addGRP.ChildNodes.Count; i++)
            {
                lastNode = addGRP.ChildNodes[i];
                // Each child must have a CS_LANGPACK_ID element; otherwise the indexer returns
                // null and reading InnerText throws.
                packID = lastNode["CS_LANGPACK_ID"].InnerText;
                // The descendant axis gathers every pack in the group with this ID, including the
                // current node, so a unique pack gives a count of 1 and is left alone.
                condition = "descendant::" + CS_LANGPACK_TYPE + "[CS_LANGPACK_ID=\"" + packID + "\"]";
                // The namespace manager maps the empty prefix to the document's namespace URI and
                // is rebuilt for each child.
                XmlNamespaceManager nsMgr = new XmlNamespaceManager(guiDoc.NameTable);
                nsMgr.AddNamespace(string.Empty, guiDoc.NamespaceURI);
                dupNodes = addGRP.SelectNodes(condition, nsMgr);
                // After the first pass over an ID, only one pack with that ID is left, so meeting
                // a later survivor with the same ID finds a single node and does nothing.
                if (dupNodes.Count >= 2)
                {
                    // A running-winner scan compares the survivor with each later duplicate and
                    // removes the loser. For versions 1.0, 2.0, 1.5 in document order, 1.0 is
                    // dropped for 2.0, then 1.5 is dropped.
                    XmlNode stableNode = dupNodes[0];
                    for (int j = 1; j < dupNodes.Count; j++)
                    {
                        // A result of zero or less keeps the later node, so among packs with equal
                        // versions the last one in document order survives.
                        if (CompareLangPackVersion(stableNode["CS_LANGPACK_VER"].InnerText,
                            dupNodes[j]["CS_LANGPACK_VER"].InnerText) <= 0)
                        {
                            // RemoveChild is called on addGRP, so each duplicate must be a direct
                            // child of the group.
                            addGRP.RemoveChild(stableNode);
                            stableNode = dupNodes[j];
                        }
                        else
                        {
                            addGRP.RemoveChild(dupNodes[j]);
                        }
                    }
                    // A node whose ParentNode is null was removed from the group, so the next
                    // sibling now sits at index i.
                    if (lastNode.ParentNode == null)
                    {
                        // current node was removed, the next one moved into its index
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Read the file into a byte array. 
        /// </summary>
        /// <param name="pathAndFileName">specifies the pathway and file
        /// name of the file to be opened. "C:\\xxxx\\xxxxx.ccp"</param>
        /// <param name="xml">ref byte array that will hold the file data
        /// if file is opened successfully.</param>
        /// <exception cref="System.IO.IOException">
        /// Throws if IO error happens
        /// </exception>
        public void ReadFile(
            string pathAndFileName,
            out byte[] xml)
        {
            // Assigning null first satisfies the out contract on every path. The caller sees a
            // filled buffer only when no exception is thrown.
            xml = null;

            FileStream newFile = null;
            FileInfo newInfo = null;

            // The inner try turns access and security exceptions into CCustomException, and the
            // outer try catches those too. The open stream is therefore closed on every failure
            // path before the exception leaves the method.
            try
            {
                try
                {
                    // Existence is checked first so a missing file reports FILE_NOT_FOUND rather
                    // than a generic IO error.
                    newInfo = new FileInfo(pathAndFileName);
                    if (!newInfo.Exists)
                    {
                        // error - file not found
                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.FILE_NOT_FOUND, NumberFormatInfo.InvariantInfo),
                            GetType().ToString(),
                            "ReadFile",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }

                    // FileShare.None locks the file against any other open for as long as this
                    // stream stays in fs. Any IOException raised by Open is reported as
                    // FILE_IN_USE.
                    try
                    {
                        // Open FileStream in exclusive mode
                        newFile = newInfo.Open(
                            FileMode.Open,
                            FileAccess.Read,
                            FileShare.None);
                    }
                    catch (IOException)
                    {
                        // The file has already been opened
                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.FILE_IN_USE, NumberFormatInfo.InvariantInfo),
                            GetType().ToString(),
                            "ReadFile",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }

                    // read to the doc
                    long nLength = newInfo.Length;
                    // The buffer is sized from FileInfo.Length as read when the file was opened.
                    xml = new byte[nLength];

                    // Convert.ToInt32 throws OverflowException for a length above int.MaxValue.
                    // The outer catch (Exception) maps that to FILE_OTHER_READ_ERROR.
                    newFile.Read(xml,
                        0,
                        Convert.ToInt32(nLength,
                            NumberFormatInfo.InvariantInfo)
                        );
                }
                catch (UnauthorizedAccessException)
                {
                    // to reading ONLY is considered to be an access violation
                    CCustomException customEx = CCustomExceptionHandler.CreateException(
                        Convert.ToUInt32(CCustomException.HRESULT.FILE_ACCESS_DENIED, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "ReadFile",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                    throw customEx;
                }
                catch (System.Security.SecurityException)
                {
                    // to reading ONLY is considered to be a violation
                    CCustomException customEx = CCustomExceptionHandler.CreateException(
                        Convert.ToUInt32(CCustomException.HRESULT.FILE_ACCESS_DENIED, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "ReadFile",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                    throw customEx;
                }
            }
            catch (CCustomException customEx)
            {
                // Close the file
                if (newFile != null)
                {
                    // On failure the new stream is closed and the fields are not touched, so a
                    // handle already held in fs stays open.
                    newFile.Close();
                    newFile.Dispose();
                    newInfo = null;
                }
                throw customEx;
            }
            catch (Exception)
            {
                // Close the file
                if (newFile != null)
                {
                    // Any exception that is not a CCustomException ends here and is reported with
                    // the single code FILE_OTHER_READ_ERROR.
                    newFile.Close();
                    newFile.Dispose();
                    newInfo = null;
                }
                CCustomException customEx = CCustomExceptionHandler.CreateException(
                    Convert.ToUInt32(CCustomException.HRESULT.FILE_OTHER_READ_ERROR, NumberFormatInfo.InvariantInfo),
                    GetType().ToString(),
                    "ReadFile",
                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                throw customEx;
            }

            // Close and Set the External File Object as the new one
            if (fs != null)
            {
                fs.Close();
                fs.Dispose();
                fi = null;
            }
            // The new stream is not closed on success. It replaces the previous handle and keeps
            // the exclusive lock until the next ReadFile or WriteFile.
            fs = newFile;
            fi = newInfo;
        }

        /// <summary>
        /// Writes the contents of an xml byte array to a file specified by
        /// the pathname. This method does not close the file.
        /// </summary>
        /// <param name="pathAndFileName">The path of the file to write to
        /// and the name of the file itself.
        /// "C:\\xxx\\xxx.ccp"
        /// </param>
        /// <param name="xml">A reference to a byte array that contains the
        /// data to be written to the file. Assume that the contents of 
        /// the buffer are complete.
        /// </param>
        public void WriteFile(
            string pathAndFileName,
            ref byte[] xml)
        {
            #region Private Vars
            // fileExists records the state before the write, which lets the IOException path
            // decide whether the file was created by this call. isNewFile marks that the target is
            // the file already held in fs.
            bool fileExists = false;
            bool isNewFile = false;
            bool newCreatedFile = false;

            FileStream newfs = null;
            FileInfo newfi = null;
            #endregion

            #region Prepare File Objects
            // The held stream has to be released before the same file can be reopened with
            // FileMode.Create. The path comparison is ordinal and case-sensitive against
            // fi.FullName, so a relative path or a different letter case does not match.
            if (fs != null && fi != null && pathAndFileName.Equals(fi.FullName))
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
                // With isNewFile set, fi keeps pointing at the target, and both the success path
                // and the failure paths reopen the file through fi.
                isNewFile = true;
            }
            #endregion

            // the actual writing
            try
            {
                try
                {
                    // A null buffer is reported with XML_HANDLER_INVALID_OPERATION_ERROR before
                    // any file is touched.
                    if (xml == null)
                    {
                        // error - no data to write
                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.XML_HANDLER_INVALID_OPERATION_ERROR,
                                NumberFormatInfo.InvariantInfo),
                            GetType().ToString(),
                            "WriteFile",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }

                    // A read-only target is refused before it is opened, so it is neither
                    // truncated nor rewritten.
                    newfi = new FileInfo(pathAndFileName);
                    fileExists = newfi.Exists;
                    // check if it is read only
                    if (newfi.Exists
                        && ((newfi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly))
                    {
                        // error - file is read only
                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.FILE_IS_READ_ONLY, NumberFormatInfo.InvariantInfo),
                            GetType().ToString(),
                            "WriteFile",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }

                    // Save changed attributes
                    bool bHiddenFileSave = false;
                    // The Hidden attribute is swapped for Archive before the open, and Hidden is
                    // set again only after the write succeeds.
                    if (newfi.Exists)
                    {
                        if ((newfi.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                        {
                            newfi.Attributes = FileAttributes.Archive;
                            bHiddenFileSave = true;
                        }
                    }

                    try
                    {
                        // FileMode.Create truncates an existing file or creates a new one, and
                        // other readers can still open it while it is being written.
                        newfs = newfi.Open(
                            FileMode.Create,
                            FileAccess.ReadWrite,
                            FileShare.Read);
                    }
                    catch (IOException)
                    {
                        // The file has already been opened
                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.FILE_IN_USE, NumberFormatInfo.InvariantInfo),
                            GetType().ToString(),
                            "WriteFile",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }

                    // write to file
                    try
                    {
                        // The encrypted bytes come back through cipherText. It starts at
                        // xml.Length bytes and is passed by ref, so the callee can return a buffer
                        // of a different size.
                        Byte[] cipherText = new Byte[xml.Length];
                        EncryptAndSaveXML(xml, ref cipherText);
                        // The saved file is a small XML wrapper: an ARCHIVE root with
                        // TYPE="PHOENIX" holding one RADIO element with VERSION="1", whose text is
                        // the ciphertext.
                        XmlDocument tempXml = new XmlDocument();
                        // create inital nodes
                        tempXml.AppendChild(tempXml.CreateElement("ARCHIVE"));
                        tempXml.DocumentElement.SetAttribute("TYPE", "PHOENIX");
                        XmlElement element = tempXml.CreateElement("RADIO");
                        element.SetAttribute("VERSION", "1");
                        
                        // The ciphertext bytes are turned into element text with code page 1252
                        // before the wrapper is saved.
                        element.InnerText = Encoding.GetEncoding(1252).GetString(cipherText);
                        tempXml.DocumentElement.AppendChild(element);
                        // The document is written straight into the open stream, which stays open
                        // afterwards.
                        tempXml.Save(newfs);
                    }
                    catch (IOException)
                    {
                        // Refresh re-reads the file's state, so a file that did not exist before
                        // this call but exists now is flagged for deletion in the outer catch.
                        newfi.Refresh();
                        if (!fileExists && newfi.Exists)
                        {
                            newCreatedFile = true;
                        }

                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.FILE_WRITE_ERROR, NumberFormatInfo.InvariantInfo),
                            GetType().ToString(),
                            "WriteFile",
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }

                    // resume the hidden attribute
                    if (bHiddenFileSave)
                    {
                        // Hidden is assigned as the whole attribute set, which replaces the
                        // Archive value set before the write.
                        newfi.Attributes = FileAttributes.Hidden;
                        bHiddenFileSave = false;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    // to reading ONLY is considered to be an access violation
                    CCustomException customEx = CCustomExceptionHandler.CreateException(
                        Convert.ToUInt32(CCustomException.HRESULT.FILE_ACCESS_DENIED, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "WriteFile",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                    throw customEx;
                }
                catch (System.Security.SecurityException)
                {
                    // to reading ONLY is considered to be a violation
                    CCustomException customEx = CCustomExceptionHandler.CreateException(
                        Convert.ToUInt32(CCustomException.HRESULT.FILE_ACCESS_DENIED, NumberFormatInfo.InvariantInfo),
                        GetType().ToString(),
                        "WriteFile",
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                    throw customEx;
                }
            }
            catch (CCustomException customEx)
            {
                // Close the file
                if (newfs != null)
                {
                    // On any failure the partial stream is closed, and a file created by this call
                    // is deleted, but only when the write step itself raised an IOException.
                    newfs.Close();
                    if (newCreatedFile)
                    {
                        // delete the new created file
                        newfi.Delete();
                    }
                    newfs = null;
                    newfi = null;
                }

                // try to open the old File
                if (isNewFile)
                {
                    // When the target was the held file, it is reopened read-only with read
                    // sharing, so fs again refers to it after the exception.
                    fs = fi.Open(
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.Read);
                }
                throw customEx;
            }
            catch (Exception)
            {
                // Close the file
                if (newfs != null)
                {
                    newfs.Close();
                    if (newCreatedFile)
                    {
                        // delete the new created file
                        newfi.Delete();
                    }
                    newfs = null;
                    newfi = null;
                }

                // try to open the old File
                if (isNewFile)
                {
                    fs = fi.Open(
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.Read);
                }

                // Any exception that is not a CCustomException, including ones raised by
                // EncryptAndSaveXML or tempXml.Save, is reported as FILE_OTHER_WRITE_ERROR.
                CCustomException customEx = CCustomExceptionHandler.CreateException(
                    Convert.ToUInt32(CCustomException.HRESULT.FILE_OTHER_WRITE_ERROR, NumberFormatInfo.InvariantInfo),
                    GetType().ToString(),
                    "WriteFile",
                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                throw customEx;
            }

            // Both branches close the write stream and leave fi on the written file. The code
            // after this block then reopens that file read-only with read sharing, so on success
            // fs always holds a fresh read handle to the file just written.
            if (isNewFile)
            {
                if (newfs != null)
                {
                    newfs.Close();
                    newfs = null;
                }
            }
            else
            {
                // close the old file
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }

                // The write stream passes through fs only so it can be closed; fi is then switched
                // to the new path, so the earlier file is no longer held.
                fs = newfs; // Keep the latest file object yet
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }

                fi = newfi;
            }

            // open the new file
            fs = fi.Open(
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read);
        }

        /// <summary>
        /// Get the full file names of the image in the resources and the
        /// absolute file name of the image
        /// </summary>
        /// <param name="tagName">Which gui element the image is for; Trunking
        /// 3600	Constant (the image in resources) or Format (the image in file);
        /// Enh.Cap.Plus  Constrant</param>
        /// <param name="imageInResource">image path in the resources, if (null|"")
        ///        applicable.</param>
        /// <param name="imageInFile">image path in the file, if (null|"") applicable.</param>
        public void GetImageRef(
            string tagName,
            ref String imageInResource,
            ref String imageInFile)
        {
            // The outputs are cleared first, so the caller gets empty strings for any value that
            // fldRange.GetImageName does not fill.
            imageInResource = string.Empty;
            imageInFile = string.Empty;

            fldRange.GetImageName(tagName,
                ref imageInResource,
                ref imageInFile);
        }

        /// <summary>
        /// Get the combobox item childrens
        /// </summary>
        /// <param name="tagName">Combox tag names by a list</param>
        /// <param name="listID">Combox list id by a list</param>
        /// <param name="listLetID">Sunbox list letter id by a list</param>
        /// <param name="fieldRanges">Return the compbox items by a xml buffer</param>
        public void GetComboBoxItem(
            ArrayList tagName,
            ArrayList listID,
            ArrayList listLetID,
            ref String fieldRanges)
        {
            try
            {
                XmlDocument tempXmlDoc = new XmlDocument();
                XmlDocument tempXmlDocTwo = new XmlDocument();
                // The three lists are read in parallel by index. listID and listLetID must hold at
                // least tagName.Count entries convertible to int, otherwise indexing or conversion
                // throws and reaches HandleE.
                LoadXmlString(ref tempXmlDocTwo, "<UPDATES></UPDATES>");
                for (int i = 0; i < tagName.Count; i++)
                {
                    // The same tempXmlDoc is handed to every call, and its root is copied out
                    // right after each call so the results do not overwrite each other.
                    cpXmlHandling.RetrieveComboxDisplayItem((string)tagName[i],
                        Convert.ToInt32(listID[i], NumberFormatInfo.InvariantInfo),
                        Convert.ToInt32(listLetID[i], NumberFormatInfo.InvariantInfo),
                        ref tempXmlDoc);

                    // ImportNode makes a deep copy owned by tempXmlDocTwo, so each item's root
                    // becomes one child of UPDATES, in the order of tagName.
                    XmlNode tempNode = tempXmlDocTwo.ImportNode(tempXmlDoc.DocumentElement, true);
                    tempXmlDocTwo.DocumentElement.AppendChild(tempNode);
                }
                // fieldRanges is assigned only after every item has been added. If a failure is
                // handled by HandleE, it keeps whatever value the caller passed in.
                fieldRanges = tempXmlDocTwo.OuterXml;
            }
            catch (CCustomException customEx)
            {
                throw customEx;
            }
            catch (Exception ex)
            {
                // Undo, Redo, EndUpdates and SearchValues share this pattern: a CCustomException
                // is rethrown as it is, and any other exception goes to
                // CCustomExceptionHandler.HandleE.
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Resume xml data to the previous status
        /// </summary>
        public void Undo()
        {
            try
            {
                // The undo and redo state lives inside cpXmlHandling, which does all the work
                // here.
                cpXmlHandling.Undo();
            }
            catch (CCustomException customEx)
            {
                throw customEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Resume the xml to the previous backup point after calling undo
        /// </summary>
        public void Redo()
        {
            try
            {
                cpXmlHandling.Redo();
            }
            catch (CCustomException customEx)
            {
                throw customEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Accept the operation after calling undo
        /// </summary>
        public void EndUpdates()
        {
            try
            {
                cpXmlHandling.EndUpdates();
            }
            catch (CCustomException customEx)
            {
                throw customEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        #region internal used only functions
        /// <summary>
        /// Accepts only a document whose root has a TEMPLATEVERSION attribute made of digits only
        /// and equal to 2 as a number. For example "2" and "02" pass, while "3", "2a" or a missing
        /// attribute raise GENERAL_GUI_CP_FILE_VERSION_UNSUPPORTED.
        /// </summary>
        private static void CheckCPVersion(ref XmlDocument doc)
        {
            // Check if it Enhanced Capacity Plus or Mackinaw cp file
            if (doc.DocumentElement.Attributes["TEMPLATEVERSION"] != null)
            {
                // Mackinaw cp file
                string versionStr = doc.DocumentElement.Attributes["TEMPLATEVERSION"].Value;
                // The digit scan rejects signs, spaces and letters before Convert.ToInt32 is
                // reached.
                for (int i = 0; i < versionStr.Length; i++)
                {
                    if (!Char.IsDigit(versionStr[i]))
                    {
                        CCustomException customEx = CCustomExceptionHandler.CreateException(
                            Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VERSION_UNSUPPORTED),
                            "CLTDApp",
                            FTN_CHECKCPVERSION,
                            Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                        throw customEx;
                    }
                }
 
                if (Convert.ToInt32(versionStr, NumberFormatInfo.InvariantInfo) != Convert.ToInt32("2", NumberFormatInfo.InvariantInfo))
                {
                    CCustomException customEx = CCustomExceptionHandler.CreateException(
                        Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VERSION_UNSUPPORTED),
                        "CLTDApp",
                        FTN_CHECKCPVERSION,
                        Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                    throw customEx;
                }
            }
            else
            {
                // A root without TEMPLATEVERSION is rejected with the same code as a wrong
                // version.
                CCustomException customEx = CCustomExceptionHandler.CreateException(
                    Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VERSION_UNSUPPORTED),
                    "CLTDApp",
                    FTN_CHECKCPVERSION,
                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                throw customEx;
            }
        }

        /// <summary>
        /// Search values in xml
        /// the values maybe tag names, tag properties, and the text of the node
        /// </summary>
        /// <param name="searchVal">string containing values to be retrieved</param>
        /// <param name="searchExact">is searching for exact values enabled? true/false</param>
        /// <param name="resourcesFound">hashtable containing resources already loaded</param>
        /// <param name="currentView">hashtable containing the current view for each language</param>
        /// <param name="prefixTable">hashtable containing prefixes to add to searched values</param>
        /// <param name="resultXml">result xml containing info such as tag name,
        /// resource id, and parent name</param>
        public void SearchValues(
            string searchVal,
            bool searchExact,
            Hashtable resourcesFound,
            Hashtable currentView,
            Hashtable prefixTable,
            ref string resultXml)
        {
            try
            {
                // All searching is done in cpXmlHandling. The three tables are passed through as
                // they are and may be read or updated there.
                cpXmlHandling.SearchValues(
                    searchVal,
                    searchExact,
                    resourcesFound,
                    currentView,
                    prefixTable,
                    ref resultXml);
            }
            catch (CCustomException customEx)
            {
                throw customEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// Get the xml representation linking Litetouch and UCL conversion type.
        /// </summary>
        /// <param name="conversionType"></param>
        /// <param name="conversions">array or arrays (string[2]) of conversion
        /// pairs       /// containing for each litetouch type its respective UCL
        /// conversion type, that is: GLOBAL_TYPE = UCL_GLB
        /// TRAFFIC_TYPE = UCL_TRK_T2  </param>        
        public void GetFieldRangeConversionValues(
            string conversionType,
            out Hashtable conversions)
        {
            // Nulling first satisfies the out contract; fldRange.GetConversionValues supplies the
            // real table.
            conversions = null;
            fldRange.GetConversionValues(conversionType, out conversions);
        }

        #endregion
        #endregion


        #region Static Functions
        #region Resort Index
        /// <summary>
        /// ResortCmpList
        /// </summary>
        /// <param name="parentTag">the group tag whose list entries are resorted</param>
        private static void ResortExList(
            ref XmlNode parentTag)
        {
            // Renumbers the list IDs, and the letter IDs inside list entries, of one group so that
            // they follow document order. It records each old-to-new mapping and, when RESORT
            // contains "UPDATES", rewrites references to the old IDs elsewhere in the document.
            try
            {
                // A null group is an error, but an empty group or one without a RESORT attribute
                // is left unchanged.
                if (null == parentTag)
                {
                    CCustomException customEx = CCustomExceptionHandler.CreateException(
                    Convert.ToUInt32(CCustomException.HRESULT.CLT_GENERIC_ERROR, NumberFormatInfo.CurrentInfo),
                    "CLTDApp",
                    FTN_SORTSYNCHRINDEX,
                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                    throw customEx;
                }

                if (parentTag.ChildNodes.Count == 0)
                {
                    return;
                }

                XmlAttribute resortTag = parentTag.Attributes[RESORT];
                if (null == resortTag)
                {
                    return;
                }

                string resortString = resortTag.Value;
                // childrenName is the element type of the entries, and typeID is the type that
                // references letter IDs. For example, a group named X_DLH_TYPE_GRP (where DLH_TYPE
                // is the suffix) gives entries X_DLH_TYPE and references whose type has DLH_TYPE
                // replaced by DLL_TYPE.
                string childrenName = parentTag.Name.Replace("_GRP", string.Empty);
                string typeID = childrenName.Replace(DLH_TYPE, DLL_TYPE);
                string oldListID = string.Empty;
                string oldLetID = string.Empty;

                // One counter object follows the list IDs across the whole group. ExpID is
                // advanced once per entry, so the expected ID is the entry's position.
                ListIDInField givenID = new ListIDInField(-1);
                // resortPair maps each saved list ID to its new one for the whole group. letPair
                // is rebuilt for each entry and holds only that entry's letter-ID changes.
                Dictionary<int, int> resortPair = new Dictionary<int, int>();

                // Only element children are expected here, because each child's LISTID attribute
                // is read without a null check.
                foreach (XmlNode childNode in parentTag)
                {
                    givenID.ExpID++;
                    Dictionary<int, int> letPair = new Dictionary<int, int>();

                    // The RESORT value is tested with substring checks, so it can request list
                    // IDs, letter IDs or both (through ALL) in one string.
                    bool resortListID = resortString.Contains(ALL)
                        || resortString.Contains(LISTID);
                    bool resortLetID = resortString.Contains(ALL)
                        || resortString.Contains(LISTLETID);

                    XmlAttribute listAttri = childNode.Attributes[LISTID];
                    givenID.SetOldID(listAttri.Value);
                    // When list IDs are not being resorted, the expected ID is set to the saved
                    // one, so the entry is left alone.
                    if (!resortListID)
                    {
                        // not resorting listID, listID saved in CP should the expectID
                        givenID.SetExpectID(listAttri.Value);
                    }
                    else if (givenID.IsChanged)
                    {
                        // resorting expect ID which different from saved listID
                        listAttri.Value = givenID.ExpID.ToString(NumberFormatInfo.InvariantInfo);
                        // Only the first mapping for a saved ID is kept. With the counter starting
                        // at 0, saved IDs 0, 2, 3 become 0, 1, 2 and give {2→1, 3→2}.
                        if (!resortPair.ContainsKey(givenID.OldID))
                        {
                            resortPair.Add(givenID.OldID, givenID.ExpID);
                        }

                        // resort childern's listID value if in letter case
                        oldListID = givenID.ExpID.ToString(CultureInfo.InvariantCulture);

                        // Every child of a renumbered entry carries a copy of the list ID, so each
                        // child's LISTID is overwritten to match.
                        foreach (XmlNode lettedNode in childNode)
                        {
                            lettedNode.Attributes[LISTID].Value = oldListID;
                        }
                    }

                    // Letter IDs are worked through when letter resorting is asked for, or when
                    // the list ID changed and the copies in nested nodes must follow.
                    if (resortLetID || givenID.IsChanged)
                    {
                        // process insert/remove list letter
                        if (childNode.Name.EndsWith(DLT_TYPE, StringComparison.Ordinal))
                        {
                            // Letter IDs are counted separately within each entry, and only over
                            // non-DLH inner nodes, including those without a LISTLETID attribute.
                            ListIDInField letID = new ListIDInField(-1);

                            foreach (XmlNode innerNode in childNode)
                            {
                                // Inner DLH nodes take no letter number; only their children's
                                // list ID is updated when the entry was renumbered.
                                if (innerNode.Name.EndsWith(DLH_TYPE, StringComparison.Ordinal))
                                {
                                    // deal with the hit Index of the DLH
                                    if (givenID.IsChanged)
                                    {
                                        oldListID = givenID.ExpID.ToString(CultureInfo.InvariantCulture);

                                        foreach (XmlNode lettedNode in innerNode)
                                        {
                                            lettedNode.Attributes[LISTID].Value = oldListID;
                                        }
                                    }
                                }
                                else
                                {
                                    // Hard indexing the listLetID
                                    letID.ExpID++;
                                    // Inner nodes without LISTLETID still advance the letter
                                    // counter, so they keep their position in the numbering.
                                    XmlAttribute letterAttri = innerNode.Attributes[LISTLETID];
                                    if (letterAttri != null)
                                    {
                                        // For List type LODN TAG has listLETID
                                        letID.SetOldID(letterAttri.Value);
                                        // Without letter resorting, the expected letter ID is set
                                        // to the saved one, so only list-ID changes are passed
                                        // down to the children.
                                        if (!resortLetID)
                                        {
                                            letID.SetExpectID(letterAttri.Value);
                                        }
                                        else if (letID.IsChanged)
                                        {
                                            letterAttri.Value = letID.ExpID.ToString(CultureInfo.InvariantCulture);
                                            if (!letPair.ContainsKey(letID.OldID))
                                            {
                                                letPair.Add(letID.OldID, letID.ExpID);
                                            }
                                        }

                                        // The current list and letter IDs are copied into each
                                        // child of the inner node, according to which of the two
                                        // changed.
                                        oldListID = givenID.ExpID.ToString(CultureInfo.InvariantCulture);
                                        oldLetID = letID.ExpID.ToString(CultureInfo.InvariantCulture);

                                        if (givenID.IsChanged && letID.IsChanged)
                                        {
                                            foreach (XmlNode lettedNode in innerNode)
                                            {
                                                lettedNode.Attributes[LISTID].Value = oldListID;
                                                lettedNode.Attributes[LISTLETID].Value = oldLetID;
                                            }
                                        }
                                        else if (givenID.IsChanged)
                                        {
                                            foreach (XmlNode lettedNode in innerNode)
                                            {
                                                lettedNode.Attributes[LISTID].Value = oldListID;
                                            }
                                        }
                                        else if (letID.IsChanged)
                                        {
                                            foreach (XmlNode lettedNode in innerNode)
                                            {
                                                lettedNode.Attributes[LISTLETID].Value = oldLetID;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // syhnchronize combined fields
                    if (letPair.Count > 0
                        && resortString.Contains("UPDATES"))
                    {
                        // When letter IDs changed, references of type typeID that sit two levels
                        // below the entry are looked for first, and the letter-ID map is applied
                        // to them.
                        string condition = string.Format(CultureInfo.InvariantCulture,
                            "*/*[@{0}='{1}']", "TypeID", typeID);

                        XmlNodeList refNodes = childNode.SelectNodes(condition);                       
                        // When no local reference exists, the search widens to the whole document,
                        // because "//" starts from the document root.
                        if (refNodes.Count <= 0)
                        {
                            // This always happens for the first list of the second FRG, busines as usual
                            switch (parentTag.Name)
                            {
                                // For these two group names, every node of type typeID in the
                                // document is remapped, whatever list it belongs to.
                                case "UCL_GLB_PHONE_NUMBER_DLH_TYPE_GRP":
                                case "UCL_TRK_T2_ID_DLH_TYPE_GRP":
                                    condition = string.Format(CultureInfo.InvariantCulture,
                                        "//*[@{0}='{1}']", "TypeID", typeID);
                                    break;
                                default:
                                    // Otherwise only references of type typeID are remapped whose
                                    // sibling of type childrenName holds this entry's saved list
                                    // ID. For example, saved ID 2 selects references beside a node
                                    // whose text is "2".
                                    condition = string.Format(CultureInfo.InvariantCulture,
                                        "//*[@TypeID='{0}'][text()='{1}']/parent::*/*[@TypeID='{2}']",
                                        childrenName,
                                        givenID.OldID.ToString(CultureInfo.InvariantCulture),
                                        typeID);
                                    break;
                            }
                            refNodes = parentTag.SelectNodes(condition);
                        }
                        ResetRelatedCombinedFields(ref refNodes, ref letPair);
                    }
                }

                // List-ID renumbering is pushed to every node in the document typed as the entry
                // type, and only after all entries are processed, so resortPair holds the complete
                // map.
                if (resortPair.Count > 0
                    && resortString.Contains("UPDATES"))
                {
                    string condition = string.Format(CultureInfo.InvariantCulture,
                        "//*[@{0}='{1}']", "TypeID",
                        childrenName);

                    XmlNodeList refNodes = parentTag.SelectNodes(condition);
                    ResetRelatedCombinedFields(ref refNodes, ref resortPair);
                }
            }
            catch (CCustomException customEx)
            {
                throw customEx;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// ResetRelatedCombinedFields
        /// </summary>
        /// <param name="refNodes">List Nodes to be checked</param>
        /// <param name="resortPair">resort pair of the list</param>
        private static void ResetRelatedCombinedFields(
            ref XmlNodeList refNodes,
            ref Dictionary<int, int> resortPair)
        {
            try
            {
                // Remaps numeric references through resortPair. Each matched node and its sibling
                // named after it plus "ID" get the new value. For example, FOO=2 and FOOID=2 with
                // {2→1} both become 1.
                int oldID = 0;
                string sNewID = string.Empty;
                XmlNode parentID;

                foreach (XmlNode refNode in refNodes)
                {
                    // Each reference's text must be an integer; IDs missing from the map are left
                    // unchanged.
                    oldID = Convert.ToInt32(refNode.InnerText, NumberFormatInfo.InvariantInfo);
                    if (resortPair.ContainsKey(oldID))
                    {
                        sNewID = resortPair[oldID].ToString(NumberFormatInfo.InvariantInfo);

                        // update the buffer
                        refNode.InnerText = sNewID;

                        // sync the name as it will be seen by users
                        parentID = refNode.ParentNode[refNode.Name + "ID"];
                        // The sibling is looked up by element name on the reference's parent, and
                        // the first child element with that name is the one updated.
                        if (parentID == null)
                        {
                            CCustomException customEx = CCustomExceptionHandler.CreateException(
                                Convert.ToUInt32(CCustomException.HRESULT.CLT_GENERIC_ERROR, NumberFormatInfo.CurrentInfo),
                                "CLTDApp",
                                FTN_SORTSYNCHRINDEX,
                                Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                            throw customEx;
                        }
                        else
                        {
                            parentID.InnerText = sNewID;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region layout conversion
        /// <summary>
        /// CvtMackinaw2Matrix
        /// </summary>
        /// <remarks>
        /// updates internal data structure according to the information retrieved from .self file
        /// </remarks>
        /// <param name="guiDoc">the root document of GUI .cp file</param>
        private void CvtMackinaw2Matrix(ref XmlDocument guiDoc)
        {
            // Rewrites the GUI document into the layout that the rest of the code edits. Every
            // element step under LAYOUT_CONVERSION is applied in document order, then the
            // special-case pass runs, and the data cache is cleared last.
            try
            {
                // Unassigned scan members are removed before any layout step runs.
                RemoveUnassignedScanMembers(ref guiDoc);

                // layoutConversionDoc must hold a LAYOUT_CONVERSION node; SelectSingleNode returns
                // null otherwise, and the next line then throws.
                XmlNode layoutConv = layoutConversionDoc.SelectSingleNode("//" + LAYOUT_CONVERSION);
                for (int convCount = 0; convCount < layoutConv.ChildNodes.Count; convCount++)
                {
                    XmlNode conversion = layoutConv.ChildNodes[convCount];
                    // Comments and whitespace between steps are skipped; only element steps are
                    // dispatched.
                    if (conversion.NodeType == XmlNodeType.Element)
                    {
                        // A step without a type attribute, or with a type other than the four
                        // handled here, stops the whole conversion with
                        // GENERAL_GUI_CP_FILE_VALIDATION_FAILED.
                        XmlAttribute typeAttr = conversion.Attributes["type"];
                        if (typeAttr == null)
                        {
                            // Attribut cannot be found
                            CCustomException customEx = CCustomExceptionHandler.CreateException(
                                Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VALIDATION_FAILED, NumberFormatInfo.CurrentInfo),
                                "CLTDApp",
                                FTN_CVTMACKINAW2MATRIX,
                                Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                            throw customEx;
                        }

                        switch (typeAttr.Value)
                        {
                            case ALIAS:
                                MergeAlias(ref guiDoc, conversion);
                                break;
                            case BLOCKS:
                                CombineBlocks(ref guiDoc, conversion);
                                break;
                            case INDEX:
                                CvtIndex2Combine(ref guiDoc, conversion);
                                break;
                            case FAKE:
                                AddFakeFields(ref guiDoc, conversion);
                                break;
                            default:
                                CCustomException customEx = CCustomExceptionHandler.CreateException(
                                    Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VALIDATION_FAILED, NumberFormatInfo.CurrentInfo),
                                    "CLTDApp",
                                    FTN_CVTMACKINAW2MATRIX,
                                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                                throw customEx;
                        }
                    }
                }
                Mackinaw2MatrixSpecialCase(ref guiDoc);
                // The cache is cleared only after every step and the special case have run on
                // guiDoc.
                cpXmlHandling.guiDataCache.ClearCache();
            }
            catch (CCustomException customEx)
            {
                // Failures are traced before being rethrown or handed to HandleE, so a failed
                // conversion shows up in the trace output.
                Trace.WriteLine("ISSUE: CvtMackinaw2Matrix() failed");
                throw customEx;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISSUE: CvtMackinaw2Matrix() failed");
                CCustomExceptionHandler.HandleE(ex);
            }
        }

        /// <summary>
        /// CvtMatrix2Mackinaw
        /// </summary>
        /// <remarks>
        /// resorts the list IDs and converts the layout back before the file is saved
        /// </remarks>
        /// <param name="guiDoc">the root document of GUI .cp file</param>
        private void CvtMatrix2Mackinaw(ref XmlDocument guiDoc)
        {
            try
            {
                #region Pre-processing: Resort List IDs
                // List IDs are renumbered first, so the reverse layout steps and the saved file
                // see IDs that follow document order.
                int i = 0;
                XmlNode appPart;
                int appPartNodeCount;
                XmlNode compTag;

                for (i = 0; i < guiDoc.DocumentElement.ChildNodes.Count; i++)
                {
                    appPart = guiDoc.DocumentElement.ChildNodes[i];
                    // Only root children named APP_PARTITION or UCL_PARTITION are searched, and
                    // only their element children whose names end in DLH_TYPE_GRP or CMP_TYPE_GRP
                    // are resorted.
                    if (appPart.Name.Equals(APP_PARTITION)
                        || appPart.Name.Equals("UCL_PARTITION"))
                    {
                        for (appPartNodeCount = 0; appPartNodeCount < appPart.ChildNodes.Count; appPartNodeCount++)
                        {
                            compTag = appPart.ChildNodes[appPartNodeCount];
                            if (compTag.NodeType == XmlNodeType.Element)
                            {
                                if (compTag.Name.EndsWith(DLH_TYPE_GRP, StringComparison.Ordinal)
                                    || compTag.Name.EndsWith(CMP_TYPE_GRP, StringComparison.Ordinal))
                                {
                                    ResortExList(ref compTag);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Convert all known fields and combined fields from Matrix rep to Mackinaw rep
                XmlNode layoutConv = layoutConversionDoc.SelectSingleNode("//" + LAYOUT_CONVERSION);
                // The steps are walked from last to first, so each one is undone in the opposite
                // order to the load-time pass. For example, steps ALIAS then BLOCKS are undone as
                // SplitBlocks, then SplitAlias.
                for (int convCount = layoutConv.ChildNodes.Count - 1; convCount >= 0; convCount--)
                {
                    XmlNode conversion = layoutConv.ChildNodes[convCount];
                    if (conversion.NodeType == XmlNodeType.Element)
                    {
                        XmlAttribute typeAttr = conversion.Attributes["type"];
                        if (typeAttr == null)
                        {
                            // Attribut cannot be found
                            CCustomException customEx = CCustomExceptionHandler.CreateException(
                                Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VALIDATION_FAILED, NumberFormatInfo.CurrentInfo),
                                "CLTDApp",
                                FTN_CVTMATRIX2MACKINAW,
                                Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                            throw customEx;
                        }

                        switch (typeAttr.Value)
                        {
                            // FAKE steps have no reverse here; fields they added are not removed
                            // by this loop.
                            case FAKE:
                                break;
                            case INDEX:
                                CvtCombine2Index(ref guiDoc, conversion);
                                break;
                            case BLOCKS:
                                SplitBlocks(ref guiDoc, conversion);
                                break;
                            case ALIAS:
                                SplitAlias(ref guiDoc, conversion);
                                break;
                            default:
                                CCustomException customEx = CCustomExceptionHandler.CreateException(
                                    Convert.ToUInt32(CCustomException.HRESULT.GENERAL_GUI_CP_FILE_VALIDATION_FAILED, NumberFormatInfo.CurrentInfo),
                                    "CLTDApp",
                                    FTN_CVTMATRIX2MACKINAW,
                                    Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));

                                throw customEx;
                        }
                    }
                }
                // The special-case pass runs after all reverse steps, just as its counterpart runs
                // after the forward steps.
                Matrix2MackinawSpecialCase(ref guiDoc);
                #endregion
            }
            catch (CCustomException customEx)
            {
                Trace.WriteLine("ISSUE: CvtMatrix2Mackinaw() failed");
                throw customEx;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ISSUE: CvtMatrix2Mackinaw() failed");
                CCustomExceptionHandler.HandleE(ex);
            }
        }
        #endregion
        #endregion
    }
}
