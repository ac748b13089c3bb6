/*
 * Carries a group type id, a group type and a reference.
 */
namespace Synemex.Forms.Epad.Models;

public class CanAccessResult
{
    public string GroupTypeId { get; set; }
    public string GroupType { get; set; }
    public string Reference { get; set; }
}
