/*
 * System.Text.Json converter that reads a JSON number, string or any other token and returns it as
 * text. Whole numbers keep integer form. Writing emits any value's ToString as a JSON string, so
 * values round-trip as quoted text.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Domain.Converters
{
    public class AutoNumberToStringConverter : JsonConverter<object>
    {
        /// <summary>
        /// Claims only the string type, so it applies to string targets even though it is declared
        /// over object.
        /// </summary>
        public override bool CanConvert(Type typeToConvert)
        {
            return typeof(string) == typeToConvert;
        }

        public override object Read(
            ref Utf8JsonReader reader,
            Type typeToConvert,
            JsonSerializerOptions options)
        {
            // Numbers are turned into text rather than rejected, so a payload may send 42 or "42"
            // for the same property.
            if (reader.TokenType == JsonTokenType.Number)
            {
                // Integers that fit in a long keep integer form, e.g. 42 becomes "42" and not
                // "42.0".
                if (reader.TryGetInt64(out long longValue))
                {
                    return longValue.ToString();
                }

                // Non-integers, or integers beyond long range such as 1e20, go through double
                // before being turned into text, e.g. 1.5.
                return reader.GetDouble().ToString();
            }
            if (reader.TokenType == JsonTokenType.String)
            {
                return reader.GetString();
            }

            // Use JsonElement as fallback.
            using JsonDocument document = JsonDocument.ParseValue(ref reader);
            // ParseValue consumes the whole current value, including an object or array, leaving
            // the reader past it as a converter's Read must.
            JsonElement elem = document.RootElement;
            // Clone detaches the element from the document, which is disposed when the method
            // returns.
            elem = elem.Clone();
            return elem.ToString();
        }

        public override void Write(
            Utf8JsonWriter writer,
            object value,
            JsonSerializerOptions options)
        {
            // Every value is written as a JSON string, so a number is emitted quoted.
            writer.WriteStringValue(value.ToString());
        }
    }
}
