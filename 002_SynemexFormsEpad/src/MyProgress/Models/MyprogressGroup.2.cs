/*
 * Holds one flattened row pairing an assessor's name, email, role and id with one group they
 * belong to.
 */
namespace Synemex.Forms.Epad.MyProgress.Models;

public class MyprogressGroup
{
    public string GroupId { get; set; }
    public string GroupName { get; set; }
    public string GroupType { get; set; }
    public string AssessorId { get; set; }
    public string Role { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Email { get; set; }
}
