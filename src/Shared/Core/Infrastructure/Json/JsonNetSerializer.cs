/*
 * Thin wrappers over JsonConvert with its default settings, so every caller reads and writes JSON
 * alike.
 */
using Newtonsoft.Json;

namespace Shared.Core.Infrastructure.Json
{
    /// <summary>
    /// JSON reading and writing over Newtonsoft.Json.
    /// </summary>
    public static class JsonNetSerializer
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeObject<T>(string value)
        {
            // Malformed text raises Newtonsoft.Json exceptions to the caller.
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
