/*
 * Describes one group admin, and UserId is read and written through LowercaseStringConverter.
 */
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class GroupAdmin
{
    [JsonConverter(typeof(LowercaseStringConverter))]
    public string UserId { get; set; }
    public string Role { get; set; }
    public string UserName { get; set; }
    public string Email { get; set; }
}
