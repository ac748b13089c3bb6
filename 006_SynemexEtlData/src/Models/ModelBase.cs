/*
 * Gives each model a required id plus an optional creator, tenant and creation date. All three
 * constructors throw ArgumentException for a null, empty or whitespace id. A call with a string
 * creator binds to the first overload; a call with only a DateTime binds to the third.
 */
namespace Synemex.Etl.Data.Models;

public abstract class ModelBase
{
    public ModelBase(string id, string? createdBy = null, Guid? tenantId = null, DateTime? createdOn = null)
    {
        if (string.IsNullOrWhiteSpace(id))
            throw new ArgumentException("id cannot be null or empty");

        Id = id;
        CreatedOn = createdOn;
        CreatedBy = createdBy;
        if (tenantId.HasValue)
            TenantId = tenantId;
    }

    public ModelBase(string id, Guid? tenantId = null, DateTime? createdOn = null)
    {
        if (string.IsNullOrWhiteSpace(id))
            throw new ArgumentException("id");

        Id = id;
        CreatedOn = createdOn;
        TenantId = tenantId;
    }

    /// <summary>
    /// Used by models built from a date, such as Placement and FormResponseChoice; CreatedBy and
    /// TenantId stay null.
    /// </summary>
    public ModelBase(string id, DateTime? createdOn = null)
    {
        if (string.IsNullOrWhiteSpace(id))
            throw new ArgumentException("id");

        Id = id;
        CreatedOn = createdOn;
    }

    public string Id { get; private set; }
    public string? CreatedBy { get; private set; }
    public DateTime? CreatedOn { get; set; }
    public Guid? TenantId { get; set; }
    /// <summary>
    /// Gives an empty string when TenantId is null, because a nullable value with no value converts
    /// to an empty string.
    /// </summary>
    public string TenantIdString
    {
        get => TenantId.ToString();
    }

}
