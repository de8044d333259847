// Stands in for the Json.Analysis library's JsonObject: a JSON object's top-level members read from text.
using System.Collections.Generic;
using System.Text.Json;

namespace Json.Analysis
{
    public class JsonObject : Dictionary<string, object>
    {
        public static JsonObject Parse(string text)
        {
            var o = new JsonObject();
            using (JsonDocument doc = JsonDocument.Parse(text))
            {
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                {
                    JsonElement v = p.Value;
                    o[p.Name] = v.ValueKind == JsonValueKind.String ? v.GetString()
                        : v.ValueKind == JsonValueKind.Number ? (object)v.GetDouble()
                        : v.ValueKind == JsonValueKind.True ? true
                        : v.ValueKind == JsonValueKind.False ? (object)false
                        : v.ValueKind == JsonValueKind.Null ? null : v.GetRawText();
                }
            }
            return o;
        }
    }
}
