/*
 * User profile built on ModelBase, which receives the id, the creator, an optional tenant and an
 * optional creation time; apart from FullName, every member is a settable property.
 */
namespace Synemex.Etl.Data.Models;
public class User : ModelBase
{
    public User(string id, string createdBy, Guid? tenantId = null, DateTime? createdOn = null) : base(id, createdBy, tenantId, createdOn)
    {
    }

    public string FirstName { get; set; }
    public string LastName { get; set; }
    /// <summary>
    /// Computed on each read, and a null part becomes empty, so a null FirstName with LastName
    /// "Smith" gives " Smith".
    /// </summary>
    public string FullName => FirstName + " " + LastName;
    public string AvatarUrl { get; set; }
    public string UserId1 { get; set; }
    public string UserId2 { get; set; }
    public string UserId3 { get; set; }
    public string ApprenticeshipCourseCode { get; set; }
    public string ApprenticeshipCourseSid { get; set; }
    public string ApprenticeshipSid { get; set; }
    public string Source { get; set; }
    public string Username { get; set; }
    public string PrimaryEmail { get; set; }
    public string Status { get; set; }
    public DateTime? LastActivityDate { get; set; }

}
