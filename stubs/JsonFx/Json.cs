// Replacement for JsonFx (JsonFx.Json.JsonReader / JsonWriter), which no registry serves here:
// the two calls the game makes, handed on to System.Text.Json (public fields and properties).
using System;
using System.Text;
using System.Text.Json;

namespace JsonFx.Json
{
    public static class JsonWriter
    {
        internal static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true };

        public static string Serialize(object value)
        {
            return JsonSerializer.Serialize(value, value == null ? typeof(object) : value.GetType(), Options);
        }
    }

    public static class JsonReader
    {
        // Reads the first JSON value of the text and ignores what follows it, as JsonFx does.
        public static T Deserialize<T>(string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            var reader = new Utf8JsonReader(bytes);
            reader.Read();
            reader.Skip();
            return JsonSerializer.Deserialize<T>(bytes.AsSpan(0, (int)reader.BytesConsumed), JsonWriter.Options);
        }
    }
}
