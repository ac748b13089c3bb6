/*
 * Entity for an access code: its text, landing page, validity dates and flags. Each code can link
 * to at most one structure and one organisation, and holds a list of rows that link it to users.
 * AccessCodeMap configures its keys and relations.
 */
using SYNEMEX.Database.DAO.Interfaces;
using SYNEMEX.Database.DAO.Models.Organisations;
using SYNEMEX.Database.DAO.Models.VLE;
using System;
using System.Collections.Generic;

namespace SYNEMEX.Database.DAO.Components.AccessCode.Models
{
    /// <summary>
    /// Access Codes for resources on the website's VLEs, optionally linked
    /// to a structure or an organisation.
    /// </summary>
    public class AccessCode : IAutoGenerateCreateFields, IAutoGenerateUpdateFields
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public string LandingPage { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime ExpiryDate { get; set; }
        public bool IsTemporary { get; set; }
        public bool Disabled { get; set; }

        /// <summary>
        /// Both ids are nullable. A null id means the code is tied to no structure or organisation,
        /// which matches the HasOptional mappings.
        /// </summary>
        public Guid? LinkedStructureId { get; set; }
        public Guid? LinkedOrganisationId { get; set; }

        // Navigation properties
        public virtual List<UserAccessCode> LinkedUsers { get; set; }
        public virtual Structure LinkedStructure { get; set; }
        public virtual Organisation LinkedOrganisation { get; set; }

        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }

        public DateTime? LastModified { get; set; }
        public Guid? LastModifiedBy { get; set; }
    }
}
