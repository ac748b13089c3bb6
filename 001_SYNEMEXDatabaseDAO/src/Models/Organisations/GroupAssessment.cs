/*
 * Entity class for an organisation's assessment in a given year, with an optional template id and
 * last-update stamps.
 */
using System;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Models.Organisations
{
    /// <summary>
    /// Row of the ef_GroupAssessment table; the columns follow the migrations.
    /// </summary>
    public class GroupAssessment : IAutoGenerateCreateFields
    {
        public Guid Id { get; set; }
        public Guid OrganisationId { get; set; }
        public int Year { get; set; }
        public DateTime? LastUpdateOn { get; set; }
        public Guid LastUpdateBy { get; set; }
        public int? AssessmentTemplateId { get; set; }

        /// <summary>
        /// These two implement IAutoGenerateCreateFields, which the context's SaveChanges fills
        /// when the entity is added.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public Guid? CreatedBy { get; set; }
    }
}
