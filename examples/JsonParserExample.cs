using System;
using JSONParser;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Examples
{
    // 011: "jsonparser <file.json>" reads the JSON array in the file with JsonParser and prints each item.
    public static class JsonParserExample
    {
        public static int Run(string[] args)
        {
            var items = new JsonParser<JObject>(args[0]).GetItems();
            Console.WriteLine(items.Count + " item(s)");
            foreach (var item in items)
                Console.WriteLine("  " + item.ToString(Formatting.None));
            return 0;
        }
    }
}
