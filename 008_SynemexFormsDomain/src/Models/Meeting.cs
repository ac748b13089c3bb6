/*
 * A meeting record with a date and display format, optional links to a response and an
 * interaction, and creation and update times. The submitter and the subject are each stored as an
 * id, paired with a SimpleUser property tagged with UserDetails naming that id.
 */
namespace Synemex.Forms.Domain.Models;

using Synemex.UserGetService.Client.Models;
using System;

public class Meeting: EpadInstanceLocationWithDetails
{
    public Guid Id { get; set; }
    public string Title { get; set; }
    public DateTime Date { get; set; }
    public DateFormats DateFormat { get; set; }
    public Guid? ResponseId { get; set; }
    public Guid? InteractionId { get; set; }

    public DateTime DateCreated { get; set; }

    public DateTime? DateUpdated { get; set; }

    public Guid SubmitterId { get; set; }

    [UserDetails(nameof(SubmitterId), typeof(SimpleUser))]
    public SimpleUser Submitter { get; set; }

    public Guid SubjectId { get; set; }

    [UserDetails(nameof(SubjectId), typeof(SimpleUser))]
    public SimpleUser Subject { get; set; }
}
