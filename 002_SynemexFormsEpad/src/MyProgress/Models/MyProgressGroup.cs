/*
 * Links a group, whose GroupId passes through LowercaseStringConverter, to an assessor's id, role,
 * name and email.
 */
using System.Text.Json.Serialization;

namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyProgressGroup
{
    [JsonConverter(typeof(LowercaseStringConverter))]
    public string GroupId { get; set; }
    public string GroupName { get; set; }
    public string AssessorId { get; set; }
    public string Role { get; set; }
    public string Name { get; set; }
    public string EmailAddress { get; set; }
}
