/*
 * Carries a comment's text, visibility, channel, target ids and acknowledgement state; ModelBase
 * throws if the id is blank.
 */
namespace Synemex.Etl.Data.Models;

public class Comment : ModelBase
{
    public Comment(string id, string createdBy) : base(id, createdBy)
    {
    }

	public string? Text { get; set; }
	public string? Visibility { get; set; }
	public string? CommentChannelId { get; set; }
	public bool Acknowledged { get; set; }
	public string? AcknowledgedById { get; set; }
	public string? AcknowledgedDate { get; set; }
	public string? WhoForId { get; set; }
	public string? WhatForDetailId { get; set; }
	public bool IsInCommentChannel { get; set; }
}
