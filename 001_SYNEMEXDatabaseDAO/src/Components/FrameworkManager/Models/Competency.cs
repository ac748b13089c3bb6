/*
 * Competency entity for framework items. Items form a tree through ParentId, and each belongs to
 * one FrameworkTemplate through the Framework column. Each item also links to assessment and
 * target criteria, thresholds, supportive texts and action plan users.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.Database.DAO.Interfaces;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    /// Competency
    /// </summary>
    [Table("Competencies")]
    public class Competency
    {
        /// <summary>
        /// CompType marks an item as a competency, resource, web link or assessment. Because the
        /// property is nullable, an item may carry no type.
        /// </summary>
        public enum CompetencyType
        {
            Competency = 0,
            Resource = 1,
            WebLink = 2,
            Assessment = 3
        }

        #region Model Properties

        public Guid? Id { get; set; }

        [Required]
        [StringLength(150)]
        public string Name { get; set; }

        [StringLength(800)]
        public string Description { get; set; }

        public int Ordinal { get; set; }

        public Guid? Category { get; set; }

        /// <summary>
        /// Framework holds the FrameworkTemplate key; the ForeignKey("Framework") attribute on
        /// FrameworkTemplate ties the two together.
        /// </summary>
        [Required]
        public Guid Framework { get; set; }

        // self referencing navigation properties

        [Index]
        public Guid? ParentId { get; set; }

        public CompetencyType? CompType { get; set; }

        public int? AssessmentId { get; set; }

        public Guid? ResourceId { get; set; }

        public string Url { get; set; }

        public Guid? RelationshipId { get; set; }

        #endregion

        #region Relationships

        [ForeignKey("Framework")]
        public FrameworkTemplate FrameworkTemplate { get; set; }

        /// <summary>
        /// ParentCompetency and ChildCompetencies are the two ends of one self-relationship. A null
        /// ParentId makes a top-level item, and InverseProperty pairs the two navigations so EF
        /// does not build a second relationship.
        /// </summary>
        [ForeignKey("ParentId")]
        public Competency ParentCompetency { get; set; }

        [InverseProperty("ParentCompetency")]
        public ICollection<Competency> ChildCompetencies { get; set; }

        /// <summary>
        /// These collections and navigations are not virtual, so EF does not lazy-load them. They
        /// fill only when included in a query or loaded explicitly.
        /// </summary>
        public ICollection<AssessmentCriteria> AssessmentCriterias { get; set; }

        public ICollection<TargetCriteria> TargetCriterias { get; set; }

        public ICollection<Threshold> Thresholds { get; set; }

        public ICollection<SupportiveText> SupportiveTexts { get; set; }

        public ICollection<ActionPlanUser> ActionPlanUsers { get; set; }

        #endregion
    }
}
