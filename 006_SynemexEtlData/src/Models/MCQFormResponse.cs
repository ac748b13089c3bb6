/*
 * One multiple-choice answer value for a question, in a language.
 */
namespace Synemex.Etl.Data.Models;

public class MCQFormResponse
{
	public int? FormResponseKey { get; set; }

	public string? ResponseForQuestion { get; set; }

	public string? Language { get; set; }

	public string? Value { get; set; }
}
