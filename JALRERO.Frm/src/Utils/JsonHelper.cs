/*
 * Serializes any value to JSON with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace JALRERO.Frm.Utils
{
    public static class JsonHelper
    {
        public static string JsonSerializer<T>(T value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
