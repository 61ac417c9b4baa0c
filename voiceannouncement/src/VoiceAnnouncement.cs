/*
 * Carries out voice-announcement file operations for a radio. Each public method walks a list of
 * paths or names and hands device I/O to VACommunicationController. It reports each file through a
 * callback that gets the name, an error ID (0 for success) and a payload, and a false return from
 * the callback stops the loop. The config parsed from XML supplies the device directory and the
 * total-duration limit. Uploading runs in two passes: all files are validated and checked against
 * the budget before any is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommunicationController;

namespace voice_announcement
{
    public class VoiceAnnouncement:constants.IRadioFileOperations
    {
        private VACommunicationController vaComm;
        private VAConfig vaConfig;

        /// <summary>
        /// The config must be built first, because its DeviceDir is passed to the communication
        /// controller.
        /// </summary>
        public VoiceAnnouncement(IRadioCodeplugController objRadioCodeplugController, string xmlConfig)
        {
            vaConfig = new VAConfig(xmlConfig);
            vaComm = new VACommunicationController(objRadioCodeplugController, vaConfig.DeviceDir);
        }
        
        #region IRadioFileOperations 成员
        
        /// <summary>
        /// Only CCustomException is caught and turned into an error ID; any other exception ends
        /// the whole call. A failed file is reported with duration 0.
        /// </summary>
        public void ValidateFiles(string[] filesPath, constants.FileOperationCallback operationCallback)
        {
            foreach(string filePath in filesPath)
            {
                int errorID = 0;
                int duration = 0;
                try
                {
                    VAFile file = SoundFileFactory.CreateSoundFileInstance(filePath,vaConfig);
                    file.ValidateFile();
                    duration = file.Duration;
                }
                catch (custom_exception.CCustomException e)
                {
                    errorID = (int)e.ErrorID;
                }
                
                if (operationCallback != null)
                {
                    if (!operationCallback(filePath, errorID, duration))
                        return;
                }
            }
        }

        /// <summary>
        /// Pass one validates each file, resolves name clashes on the device and adds up the extra
        /// duration. The limit check then runs, and pass two uploads only the files that were
        /// accepted.
        /// </summary>
        public void UploadFiles(string[] filesPath, constants.FileOverrideCallback overrideCallback, constants.FileOperationCallback operationCallback)
        {
            List<VAFile> filesLegal = new List<VAFile>(filesPath.Length);
            long totalFileSize = 0;

            // Each value is subtracted from a new file's Duration when that file overwrites it, so
            // the budget treats it in the same unit as Duration.
            Dictionary<string,int> devFileList = vaComm.GetVaFilesList();//获取设备上 语音播报文件列表

            foreach (string filePath in filesPath)
            {
                VAFile newFile = null;
                int errorID = 0;
                try
                {
                    newFile = SoundFileFactory.CreateSoundFileInstance(filePath, vaConfig);
                    newFile.ValidateFile();

                    // With no override callback, this stays false and a clashing file is skipped.
                    // The continue also skips the failure callback, so skipped files are never
                    // reported.
                    bool overried = false;//是否覆盖
                    string nameInDevice = newFile.NameInDevice;
                    if (devFileList.ContainsKey(nameInDevice))
                    {
                        if (overrideCallback != null)
                        {
                            overried = overrideCallback(filePath);
                        }
                        if (!overried)
                        {
                            continue;
                        }
                    }

                    int duration = newFile.Duration;
                    // Replacing a file adds only the difference: a new duration of 30 over an old
                    // value of 20 adds 10, and a shorter file makes the total go down.
                    if (overried)
                    {
                        int oldSize = devFileList[nameInDevice];
                        totalFileSize += (duration - oldSize);
                    }
                    else
                    {
                        totalFileSize += duration;
                    }

                    filesLegal.Add(newFile);
                }
                catch (custom_exception.CCustomException e)
                {
                    errorID = (int)e.ErrorID;
                }

                // In this pass only failures are reported; successes are reported after the
                // upload.
                if (operationCallback != null && errorID != 0)
                {
                    if (!operationCallback(filePath, errorID, null))
                        return;
                }
            }

            // The existing total covers every file on the device, including ones being
            // overwritten, which is why overwrites add only the delta above.
            long totalesSize = vaComm.GetTotalVAFilesSize();
            long totalesDurantion = Utilities.CalculateMvaFilesDurantion(totalesSize, devFileList.Count);
            // Error 1924 is thrown before anything is uploaded, so going over the limit leaves the
            // device unchanged.
            if (totalFileSize + totalesDurantion > vaConfig.MaxTotalAudioDuration)
                throw Utilities.CreateException(1924, this.GetType().ToString(), "FlashVaFileIntoDevice", Environment.StackTrace);

            // If the callback returns false, break stops the remaining uploads, but files already
            // sent stay on the device.
            foreach (VAFile file in filesLegal)
            {
                string nameInDevice = file.NameInDevice;

                int errorID = 0;
                try
                {
                    vaComm.UploadVaFile(nameInDevice, file.GetContentBytesForDevice());
                }
                catch (custom_exception.CCustomException e)
                {
                    errorID = (int)e.ErrorID;
                }

                if(operationCallback != null)
                {
                    // Reports the name on the device rather than the local path given in pass one.
                    if (!operationCallback(nameInDevice, errorID, file.Duration))
                        break;
                }
            }
        }

        /// <summary>
        /// content stays null when a download fails, so the callback gets the error ID with a null
        /// payload.
        /// </summary>
        public void DownloadFiles(string[] filesName, constants.FileOperationCallback operationCallback)
        {
            foreach (string fileName in filesName)
            {
                int errorID = 0;

                byte[] content = null;

                try
                {
                    content = vaComm.DownloadVaFile(fileName);
                }
                catch (custom_exception.CCustomException e)
                {
                    errorID = (int)e.ErrorID;

                }

                if (operationCallback != null)
                {
                    if (!operationCallback(fileName, errorID, content))
                        return;
                }
            }
        }

        public void DeleteFiles(string[] filesName, constants.FileOperationCallback operationCallback)
        {
            foreach (string fileName in filesName)
            {
                int errorID = 0;

                try
                {
                    vaComm.DeleteVaFile(fileName);
                }
                catch (custom_exception.CCustomException e)
                {
                    errorID = (int)e.ErrorID;
                }

                if (operationCallback != null)
                {
                    if (!operationCallback(fileName, errorID, null))
                        return;
                }
            }
        }

        /// <summary>
        /// Asks the device each time; nothing is cached here.
        /// </summary>
        public Dictionary<string, int> ListFiles()
        {
            return vaComm.GetVaFilesList();
        }

        #endregion
    }
}
