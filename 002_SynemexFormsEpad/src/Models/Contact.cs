/*
 * Holds a contact's id, name, role and email address.
 */
namespace Synemex.Forms.Epad.Models;

public class Contact
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Role { get; set; }
    public string Email { get; set; }
}
