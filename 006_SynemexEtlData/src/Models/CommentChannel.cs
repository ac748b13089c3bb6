/*
 * Describes a comment channel and its role permissions, both as three lists of role ids and as
 * CommentChannelRole records with per-role view, add and acknowledge flags.
 */
namespace Synemex.Etl.Data.Models;

public class CommentChannel : ModelBase
{
	/// <summary>
	/// Passes a null creator, so CreatedBy stays null for every channel.
	/// </summary>
	public CommentChannel(string id) : base(id, createdBy: null)
	{
	}

	public string? Name { get; set; }	

	public string? Description { get; set; }

	public List<string>? AcknowledgeRoleIds { get; set; }

	public List<string>? ViewRoleIds { get; set; }

	public List<string>? AddRoleIds { get; set; }

	public List<CommentChannelRole>? Roles { get; set; }
}
public class CommentChannelRole
{

	public string? CommentChannelId { get; set; }

    public string? RoleId { get; set; }

    public bool CanView { get; set; }

    public bool CanAdd { get; set; }

    public bool CanAcknowledge { get; set; }

    public string? TenantId { get; set; }
}
