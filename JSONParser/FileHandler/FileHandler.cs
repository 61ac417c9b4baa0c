namespace File;

// Reads the files that 011's parsers load. Its own assembly, referenced by 011 alone (PrivateAssets="all"):
// a namespace named File, seen by any other code, would hide System.IO.File there.
public static class FileHandler
{
    /// <summary>
    /// Loads the whole text of a file
    /// </summary>
    /// <param name="filePath">Path of the file</param>
    /// <returns>The file's text, or an empty string when the file does not exist</returns>
    public static string LoadFileToString(string filePath)
    {
        // A missing file gives an empty string, not an exception, so callers cannot tell it from
        // an empty file.
        return System.IO.File.Exists(filePath) ? System.IO.File.ReadAllText(filePath) : string.Empty;
    }
}
