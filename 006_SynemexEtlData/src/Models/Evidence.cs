/*
 * Records a piece of evidence tied to a person and a detail, with its source system and whether it
 * has been marked.
 */
namespace Synemex.Etl.Data.Models;

public class Evidence : ModelBase
{
    public Evidence(string id, string createdBy) : base(id, createdBy)
    {
    }

	public string? WhoForId { get; set; }

    public string? DetailId { get; set; }

    public string? Title { get; set; }

    public string? Summary { get; set; }

    public string? SourceId { get; set; }

    public string? SourceSystem { get; set; }

    public string? SubType { get; set; }

    public bool HasBeenMarked { get; set; }
}
