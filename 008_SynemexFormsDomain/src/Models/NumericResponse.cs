/*
 * A numeric answer stored as a string, read and written through AutoNumberToStringConverter by
 * System.Text.Json.
 */
namespace Synemex.Forms.Domain.Models;

using Converters;
using System.Text.Json.Serialization;

public class NumericResponse: BaseResponseModel
{
    [JsonConverter(typeof(AutoNumberToStringConverter))]
    public string Response { get; set; }
}
