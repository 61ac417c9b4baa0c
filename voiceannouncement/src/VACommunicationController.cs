/*
 * Reads, writes, lists and deletes MVA files in one folder of the radio through its codeplug
 * controller. Every radio call goes through Run, so link failures surface as error 9505 while the
 * component's own errors pass unchanged. The list and the total size are both built by downloading
 * each file in turn.
 */
using System;
using System.Collections.Generic;
using CommunicationController;
using custom_exception;

namespace voice_announcement
{
    /// <summary>The voice-announcement (MVA) files in one folder of the radio's file system.</summary>
    internal class VACommunicationController
    {
        private readonly IRadioCodeplugController radio;
        private readonly string deviceDir;

        public VACommunicationController(IRadioCodeplugController radio, string deviceDir)
        {
            this.radio = radio;
            // Trimming a trailing slash keeps joined paths such as /va/hello.mva free of a double
            // slash.
            this.deviceDir = deviceDir.TrimEnd('/');
        }

        /// <summary>The files on the radio, each with its duration in milliseconds.</summary>
        public Dictionary<string, int> GetVaFilesList()
        {
            var list = new Dictionary<string, int>();
            foreach (string name in FileNames())
                list[name] = (int)Utilities.CalculateMvaFilesDurantion(DownloadVaFile(name).Length, 1);
            return list;
        }

        /// <summary>The bytes all the files on the radio take.</summary>
        public long GetTotalVAFilesSize()
        {
            long total = 0;
            foreach (string name in FileNames())
                total += DownloadVaFile(name).Length;
            return total;
        }

        public void UploadVaFile(string nameInDevice, byte[] content)
        {
            Run("UploadVaFile", () => radio.WriteFile(deviceDir + "/" + nameInDevice, ref content));
        }

        public byte[] DownloadVaFile(string nameInDevice)
        {
            byte[] content = null;
            Run("DownloadVaFile", () => radio.ReadFile(deviceDir + "/" + nameInDevice, ref content));
            return content;
        }

        public void DeleteVaFile(string nameInDevice)
        {
            Run("DeleteVaFile", () => radio.DeleteFile(deviceDir + "/" + nameInDevice));
        }

        private string[] FileNames()
        {
            string[] names = null;
            Run("GetVaFilesList", () => radio.GetFileList(deviceDir, ref names));
            return names;
        }

        // a failure of the radio link becomes the part's error
        private void Run(string function, Action action)
        {
            try
            {
                action();
            }
            catch (CCustomException)
            {
                // The component's own errors keep their id; only other failures become 9505 naming
                // the function.
                throw;
            }
            catch (Exception)
            {
                throw Utilities.CreateException(Utilities.ERR_DEVICE_FILE, GetType().ToString(), function, Environment.StackTrace);
            }
        }
    }
}
