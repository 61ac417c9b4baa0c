/*
 * Keeps the process-wide set of system IDs read from key files and notifies registered observers
 * when a load adds new ones. LoadKeyFromFile asks BlockDecrypt for an integer ID, turns it into a
 * hex string and classifies the file as NEW, DUPLICATE or INVALID, storing NEW IDs. The directory
 * and file-list loaders run every file first, then call SendEvent once if any file was NEW. Both
 * dictionaries live on the single instance and are used as sets; their bool values are always
 * true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SSKM
{
    /// <summary>
    /// Only NEW causes a notification; only INVALID puts a file in the list LoadKeyFromFiles
    /// returns.
    /// </summary>
    public enum KeyStatus
    {
        NEW,
        DUPLICATE,
        INVALID
    }

    public sealed class SoftwareSystemKeyManager : IObservable
    {
        /// <summary>
        /// Built by the static initializer; with the private constructor it is the only instance.
        /// </summary>
        private static readonly SoftwareSystemKeyManager instance = new SoftwareSystemKeyManager();
        private Dictionary<IObserver, bool> _oberverDict;
        private Dictionary<String, bool> _systemIdDict;

        public static SoftwareSystemKeyManager Instance
        {
            get
            {
                return instance;
            }
        }

        private SoftwareSystemKeyManager()
        {
            _oberverDict = new Dictionary<IObserver, bool>();
            _systemIdDict = new Dictionary<String, bool>();
        }

        /// <summary>
        /// Registering the same observer twice keeps one entry, so it still gets one call per
        /// event.
        /// </summary>
        public void Register(IObserver observer)
        {
            if (!_oberverDict.ContainsKey(observer))
            {
                _oberverDict.Add(observer, true);
            }
        }

        public void Deregister(IObserver observer)
        {
            if (_oberverDict.ContainsKey(observer))
            {
                _oberverDict.Remove(observer);
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes through it affect whom SendEvent
        /// notifies.
        /// </summary>
        public Dictionary<IObserver, bool> ObserverDict
        {
            get
            {
                return _oberverDict;
            }
        }

        public String[] GetSystemIdList()
        {
            String[] tmpArray = new String[_systemIdDict.Count];
            _systemIdDict.Keys.CopyTo(tmpArray, 0);

            return tmpArray;
        }

        private void AddSystemID(String id)
        {
            if (!_systemIdDict.ContainsKey(id))
            {
                _systemIdDict.Add(id, true);
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive lookup, so only upper-case four-digit hex such as "01A2"
        /// matches.
        /// </summary>
        public bool IsValidSystemID(String id)
        {
            bool ret = _systemIdDict.ContainsKey(id);
            return ret;
        }

        public bool IsNoSystemIdImported()
        {
            return _systemIdDict.Count == 0;
        }

        private KeyStatus LoadKeyFromFile(String fileName)
        {
            // A zero ID, which is readASystemKey's failure value, or any exception leaves the
            // result INVALID.
            KeyStatus ret = KeyStatus.INVALID;
            SystemKeyDecrypt.BlockDecrypt bd = new SystemKeyDecrypt.BlockDecrypt();
            int id = 0;
            try
            {
                id = bd.readASystemKey(fileName);
                if (id != 0)
                {
                    // Upper-case hex padded to four digits; e.g. 418 becomes "01A2", and IDs never
                    // exceed 65535.
                    String systemId = id.ToString("X4");
                    if (!IsValidSystemID(systemId))
                    {
                        AddSystemID(systemId);
                        ret = KeyStatus.NEW;
                    }
                    else
                    {
                        ret = KeyStatus.DUPLICATE;
                    }
                }
            }
            catch (Exception)
            {
            }
            return ret;
        }

        private bool InternalLoadKeyFromDirectory(String dirName)
        {
            // True when at least one file yielded a NEW ID; duplicates and invalid files pass
            // silently.
            bool ret = false;
            String[] keyFiles = KeyFileFilter(dirName);
            KeyStatus status;
            foreach (String file in keyFiles)
            {
                status = LoadKeyFromFile(file);
                if (status == KeyStatus.NEW)
                {
                    // only a new key has to be reported to the upper level
                    ret = true;
                }
            }

            return ret;
        }

        public void LoadKeyFromDirectory(String dirName)
        {
            // One notification per call, after all files are read; a missing directory loads
            // nothing and notifies nobody.
            if (InternalLoadKeyFromDirectory(dirName))
            {
                SendEvent();
            }
        }

        // return invalid file name list
        public String[] LoadKeyFromFiles(String[] fileList)
        {
            // Duplicates are neither reported nor listed as invalid.
            bool ret = false;
            ArrayList tmpList = new ArrayList();
            KeyStatus status;
            foreach (String fileName in fileList)
            {
                status = LoadKeyFromFile(fileName);
                if (status == KeyStatus.NEW)
                {
                    // only a new key has to be reported to the upper level
                    ret = true;
                }
                else if (status == KeyStatus.INVALID)
                {
                    tmpList.Add(fileName);
                }
            }

            if (ret)
            {
                SendEvent();
            }
            return (String[])tmpList.ToArray(typeof(String));
        }

        /// <summary>
        /// One event object is shared by all observers; they must not register or deregister inside
        /// Notify, since changing the dictionary during this loop throws.
        /// </summary>
        private void SendEvent()
        {
            NewSystemKeyImportedEvent ev = new NewSystemKeyImportedEvent(this);
            foreach (IObserver observer in _oberverDict.Keys)
            {
                observer.Notify(ev);
            }
        }        
        
        //Filter out the file not end-with .key
        private String[] KeyFileFilter(String dir)
        {
            ArrayList tmpDInfoList = new ArrayList();
            ArrayList fileList = new ArrayList();
            // A missing directory gives an empty array instead of an exception; only the top level
            // is searched.
            DirectoryInfo di = new DirectoryInfo(dir);
            if (di.Exists)
            {
                tmpDInfoList.AddRange(di.GetFiles("*.key"));
                foreach (FileInfo info in tmpDInfoList)
                {
                    fileList.Add(info.FullName);
                }
            }
            return (String[])fileList.ToArray(typeof(String));
        }
    }
}
