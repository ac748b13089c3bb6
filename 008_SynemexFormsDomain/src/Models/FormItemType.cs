/*
 * Kinds of item a form can hold, numbered explicitly 0 to 12.
 */
using System.Text.Json.Serialization;

namespace Synemex.Forms.Domain.Models;



/// <summary>
/// JSON carries these as member names, so renaming one changes serialized text.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum FormItemType
{
    Heading = 0,
    Text = 1,
    EmbeddedFiles = 2,
    TextEntry = 3,
    MultipleChoice = 4,
    FileUpload = 5,
    EmailAddress = 6,
    Signature =7,
    Numerical = 8,
    DateTimePicker =9,
    DataPicker=10,
    LikertScale=11,
    GroupMatrix=12
}
