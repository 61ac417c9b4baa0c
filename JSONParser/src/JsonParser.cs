using File;

namespace JSONParser;


public class JsonParser<T> : IJsonParser<T> where T : class
{
    private readonly string _filePath;
    
    public JsonParser(string filePath)
    {
        _filePath = filePath;
    }

    /// <summary>
    /// Tries loading the file content to string and calls DeserializeJsonToList to try deserializing the json to a list of objects
    /// </summary>
    /// <returns>List of objects loaded from json</returns>
    public List<T> GetItems()
    {
        List<T> result = new List<T>();
        
        try
        {
            string fileContent = FileHandler.LoadFileToString(_filePath);

            // A null or empty file skips deserialization and returns an empty list.
            if (!string.IsNullOrEmpty(fileContent))
            {
                result = DeserializeJsonToList(fileContent);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            // Rethrows with the original stack trace after logging, so callers still see the
            // failure.
            throw;
        }

        return result;
    }

    /// <summary>
    /// Tries deserializing the json string to a list of objects
    /// </summary>
    /// <param name="json">Json string holding items</param>
    /// <returns>List of objects deserialized from json</returns>
    private List<T>? DeserializeJsonToList(string json)
    {
        // A top-level JSON null yields null here, which GetItems returns unchanged.
        return Newtonsoft.Json.JsonConvert.DeserializeObject<List<T>>(json);
    }


}
