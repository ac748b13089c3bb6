/*
 * Holds one access grant: a group type, its id and a reference.
 */
namespace Synemex.Forms.Epad.Models;

public class MyprogressCanAccess
{
    public string GroupTypeId { get; set; }
    public string GroupType { get; set; }
    public string Reference { get; set; }
}
