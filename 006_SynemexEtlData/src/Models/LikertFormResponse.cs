/*
 * One Likert answer given as a row and a column, with its language and justification, keyed by
 * form response.
 */
namespace Synemex.Etl.Data.Models;

public class LikertFormResponse
{
	public int? FormResponseKey { get; set; }

	public string? ResponseForQuestion { get; set; }

	public string? Language { get; set; }

	public string? Row { get; set; }

	public string? Column { get; set; }

	public string? Justification { get; set; }
}
