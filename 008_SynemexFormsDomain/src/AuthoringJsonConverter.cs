/*
 * Picks the concrete form item class when JSON is read into a BaseFormItem, using the item's type
 * name to decide, and writes any item out with the fields of its runtime class. Read buffers the
 * whole object, looks up the name and passes the raw text back to the serializer with the same
 * options, now aimed at the concrete class. The converter claims only BaseFormItem itself, so
 * those nested calls, and the one in Write, use the default handling of the subclasses instead of
 * re-entering this converter.
 */
using Synemex.Forms.Domain.Models;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Synemex.Forms.Domain
{
    public class AuthoringJsonConverter : JsonConverter<BaseFormItem>
    {
        /// <summary>
        /// Only an exact match counts, so subclasses such as TextDisplayItem are not claimed; this
        /// is what keeps Read and Write from calling themselves.
        /// </summary>
        public override bool CanConvert(Type typeToConvert)
        {
            return typeToConvert == typeof(BaseFormItem);
        }

        public override BaseFormItem Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            using (JsonDocument document = JsonDocument.ParseValue(ref reader))
            {
                JsonElement root = document.RootElement;
                // Only the spellings "type" and "Type" are found, and the property must hold a
                // JSON string, since GetString throws on a number.
                if (root.TryGetProperty("type", out var typeProperty) || root.TryGetProperty("Type", out typeProperty))
                {
                    // Names are compared case-sensitively, so "text" matches no case.
                    switch (typeProperty.GetString())
                    {
                        case "Text":
                            return JsonSerializer.Deserialize<TextDisplayItem>(root.GetRawText(), options);
                        case "Heading":
                            return JsonSerializer.Deserialize<HeadingDisplayItem>(root.GetRawText(), options);
                        case "EmbeddedFiles":
                            return JsonSerializer.Deserialize<EmbeddedFilesDisplayItem>(root.GetRawText(), options);
                        case "TextEntry":
                            return JsonSerializer.Deserialize<TextEntryInteractionItem>(root.GetRawText(), options);
                        case "MultipleChoice":
                            return JsonSerializer.Deserialize<MultipleChoiceInteractionItem>(root.GetRawText(), options);
                        case "FileUpload":
                            return JsonSerializer.Deserialize<FileUploadInteractionItem>(root.GetRawText(), options);
                        case "EmailAddress":
                            return JsonSerializer.Deserialize<EmailAddressInteraction>(root.GetRawText(), options);
                        case "Signature":
                            return JsonSerializer.Deserialize<SignatureInteractionItem>(root.GetRawText(), options);
                        case "Numerical":
                            return JsonSerializer.Deserialize<NumericalInteraction>(root.GetRawText(), options);
                        case "DateTimePicker":
                            return JsonSerializer.Deserialize<DateTimePickerInteraction>(root.GetRawText(), options);
                        case "DataPicker":
                            return JsonSerializer.Deserialize<DataPickerInteraction>(root.GetRawText(), options);
                        case "LikertScale":
                            return JsonSerializer.Deserialize<LikertInteractionItem>(root.GetRawText(), options);
                        case "GroupMatrix":
                            return JsonSerializer.Deserialize<GroupMatrixInteractionItem>(root.GetRawText(), options);
                    }
                }
                // Reached when there is no type property or its name matches no case, so such an
                // item reads as null.
                return null;
            }
        }

        public override void Write(Utf8JsonWriter writer, BaseFormItem value, JsonSerializerOptions options)
        {
            JsonSerializer.Serialize(writer, value, value.GetType(), options);
        }
    }
}
