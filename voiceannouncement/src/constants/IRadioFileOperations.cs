using System.Collections.Generic;

namespace constants
{
    /// <summary>Reports one file done: its error id (0 when it went well) and its result (a duration, the bytes read, or null).
    /// Returning false stops the operation.</summary>
    public delegate bool FileOperationCallback(string file, int errorID, object result);

    /// <summary>Asks whether a file already on the radio may be replaced.</summary>
    public delegate bool FileOverrideCallback(string file);

    /// <summary>File operations on a radio.</summary>
    public interface IRadioFileOperations
    {
        void ValidateFiles(string[] filesPath, FileOperationCallback operationCallback);
        /// <summary>
        /// operationCallback is called once per file, and returning false stops the rest.
        /// </summary>
        void UploadFiles(string[] filesPath, FileOverrideCallback overrideCallback, FileOperationCallback operationCallback);
        void DownloadFiles(string[] filesName, FileOperationCallback operationCallback);
        void DeleteFiles(string[] filesName, FileOperationCallback operationCallback);
        /// <summary>
        /// Keys are file names on the radio and values are durations in milliseconds, matching the
        /// controller's listing.
        /// </summary>
        Dictionary<string, int> ListFiles();
    }
}
