/*
 * Declares the contract JsonParser implements to return its deserialized items as a list.
 */
using System.Runtime.CompilerServices;

namespace JSONParser;

public interface IJsonParser<T> where T : class
{
    List<T> GetItems();
}
