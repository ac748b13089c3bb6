/*
 * Records a mark given to a person for a detail under a grading scheme, with who, when and why
 * fields for retraction, acceptance and rejection. The state flags are nullable, so a state can be
 * left unset rather than false.
 */
namespace Synemex.Etl.Data.Models;
using System;

/// <summary>
/// Mark awarded against a detail.
/// </summary>
public class Mark : ModelBase
{
    public Mark(string id, string createdBy) : base(id, createdBy)
    {
    }

    /// <summary>
    /// Kept apart from ModelBase.CreatedOn, which stays null here because the constructor passes no
    /// date.
    /// </summary>
    public DateTimeOffset CreatedOnDate { get; set; }

    public string? ValueText { get; set; }

    public string? Reason { get; set; }

    public string? WhoForId { get; set; }

    public string? DetailId { get; set; }

    public string? GradingSchemeId { get; set; }

    public bool? isLatest { get; set; }

	public bool? isRetracted { get; set; }

    public string? RetractReason { get; set; }

    public DateTime? RetractedDate { get; set; }

    public string? RetractedById { get; set; }

    public bool? IsProposed { get; set; }

    public string? AcceptedReason { get; set; }

    public DateTime? AcceptedDate { get; set; }

    public string? AcceptedById { get; set; }

    public bool? IsRejected { get; set; }

    public string? RejectReason { get; set; }

    public DateTime? RejectedDate { get; set; }

    public string? RejectedById { get; set; }
}
