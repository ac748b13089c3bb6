/*
 * Tracks how many times an entity failed to process, when it last failed and why.
 */
using System;

namespace Synemex.Etl.Data.Models;

public class FailedAttempt
{
	public Guid EntityId { get; set; }
	public string? EntityType { get; set; }
	public int NumAttempts { get; set; }
	public DateTime LastAttemptDate { get; set; } 
	public string? LastFailMessage { get; set; }

}
