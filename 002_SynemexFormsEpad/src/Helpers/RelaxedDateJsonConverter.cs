using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.Helpers;

/// <summary>
/// Reads dates in ISO 8601 and in the looser forms stored JSON may hold (for example
/// "2024-05-01 10:30" or "01/05/2024"); writes them in ISO 8601. Read as invariant culture, day
/// before month, keeping the stated kind.
/// </summary>
public class RelaxedDateJsonConverter : JsonConverter<DateTime>
{
    private static readonly string[] LooseFormats =
    {
        "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy"
    };

    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.String)
        {
            if (reader.TryGetDateTime(out var isoDate))
            {
                return isoDate;
            }

            var text = reader.GetString();
            if (DateTime.TryParseExact(text, LooseFormats, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var looseDate)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out looseDate))
            {
                return looseDate;
            }
        }

        throw new JsonException($"Cannot read {reader.TokenType} as a date");
    }

    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value);
    }
}
