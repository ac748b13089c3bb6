/*
 * Holds one e-mail template of an organisation: a subject, text and HTML bodies, sender and
 * recipient fields, an editor type and a version number. OrganisationId ties it to its
 * organisation, and it has no logic of its own.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_OrganisationEmailTemplates table; the columns follow the migrations.
    /// </summary>
    public class OrganisationEmailTemplates
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public string Subject { get; set; }
        /// <summary>
        /// A plain int that this class never changes; any numbering of revisions is left to the
        /// code that writes rows.
        /// </summary>
        public int Version { get; set; }
        public string TextContent { get; set; }
        public string EmailTemplateId { get; set; }
        public string FromEmail { get; set; }
        public string FromName { get; set; }
        public string ToEmail { get; set; }
        public string ToName { get; set; }
        public string NameOfTheSender { get; set; }
        public Guid SenderGUID { get; set; }
        /// <summary>
        /// Not nullable, so every row carries a date here, unlike the nullable create and update
        /// stamps below.
        /// </summary>
        public DateTime DateSent { get; set; }
        public Guid? UpdaterGuid { get; set; }
        public DateTime? UpdateTimestamp { get; set; }
        public DateTime? CreatedTimestamp { get; set; }
        public Guid? CreatorGuid { get; set; }
        public string HtmlContent { get; set; }
        public string EditorType { get; set; }
    }
}
