/*
 * Names one item and choice per tenant to report on, with an ordering.
 */
namespace Synemex.Etl.Data.Models;

public class FormChoicesToReportOn
{
	public string? TenantId { get; set; }
	public string? Item { get; set; }
	public string? Choice { get; set; }
	public int Ordinal { get; set; }
}
