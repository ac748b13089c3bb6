/*
 * Models a submitted form response and its per-item content rows. Both share FormBase's tenant,
 * template, version and organisation hierarchy keys. A response can point to an epad instance,
 * part, section, tab and item. It holds its content both as JSON and as an optional list of
 * FormResponseContent.
 */
namespace Synemex.Etl.Data.Models;

/// <summary>
/// These are the keys that tie a response or content row to one tenant and one exact template
/// version.
/// </summary>
public class FormBase
{
	public Guid TenantId { get; set; }
	public Guid FormTemplateId { get; set; }
	public string? OrganisationHierarchy { get; set; }
	public int FormTemplateVersionId { get; set; }
}
public class FormResponse : FormBase
{
	public Guid Id { get; set; }
	public DateTime DateSubmitted { get; set; }
	public Guid UserId { get; set; }
	public string? Name { get; set; }
	public bool DidStudentComplete { get; set; }
	public Guid? AllocationOrgId { get; set; }
	public string? AssessorName { get; set; }
	public string? AssessorEmailAddress { get; set; }
	public string? Origin { get; set; }
	public double? ActualScore { get; set; }
	public double? TotalScore { get; set; }
	public Guid? EpadInstanceId { get; set; }
	public Guid? EpadPartId { get; set; }
	public Guid? EpadSectionId { get; set; }
	public Guid? EpadTabId { get; set; }
	public Guid? EpadItemId { get; set; }
	public Guid? ObserverUserId { get; set; }
	public string? FormResponseContentJson { get; set; }
	public DateTime? FlaggedOn { get; set; }
	public Guid? FlaggedByUserId { get; set; }
	public string? WorkFlow { get; set; }
	public bool EmailForLater { get; set; }
	public bool? HoldBackResponse { get; set; }
	public bool? AnonymiseResponse { get; set; }
	public bool? HideResponse { get; set; }
	public List<FormResponseContent>? FormResponseContent { get; set; }
}

/// <summary>
/// One answer within a response, linked back through FormResponseId. ItemId, RowId and ColumnId
/// place it within the template's items, rows and columns. The entry can also carry a
/// justification, a reference and an optional score.
/// </summary>
public class FormResponseContent : FormBase
{
	public Guid FormResponseId { get; set; }
	public string? Language { get; set; }
	public string? Response { get; set; }
	public Guid ItemId { get; set; }
	public Guid RowId { get; set; }
	public Guid ColumnId { get; set; }
	public string? Justification { get; set; }
	public string? Reference { get; set; }
	public double? Score { get; set; }
}
