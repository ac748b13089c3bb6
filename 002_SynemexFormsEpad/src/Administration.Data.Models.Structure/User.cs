/*
 * Shape of a user sent to and read from the administration service as JSON, with each name held
 * per language key.
 */
namespace Administration.Data.Models.Structure;

/// <summary>
/// A user of the administration service, with its organisation, role and status.
/// </summary>
public class User
{
    public Guid UserId { get; set; }
    public Guid OrganisationId { get; set; }
    public Guid RoleId { get; set; }
    public string Reference { get; set; }
    public TranslatedProperty FirstName { get; set; }
    public TranslatedProperty LastName { get; set; }
    public TranslatedProperty Name { get; set; }
    public string Email { get; set; }
    public List<string> Emails { get; set; }
    public bool Archived { get; set; }
    public bool Integrated { get; set; }
    public List<KeyValuePair<string, string>> CustomProperties { get; set; }
    public List<Guid> Groups { get; set; }
    /// <summary>
    /// Unlike OrganisationId and RoleId, UserStatusId is nullable, so a user may carry no status at
    /// all.
    /// </summary>
    public Guid? UserStatusId { get; set; }
}
