using System.Text.Json;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad;

/// <summary>
/// Reads and writes a string in lower case (ids compared whatever casing the source used).
/// </summary>
public class LowercaseStringConverter : JsonConverter<string>
{
    public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return reader.TokenType == JsonTokenType.Null ? null : reader.GetString()?.ToLowerInvariant();
    }

    public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value?.ToLowerInvariant());
    }
}
