using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    /// Competency Criterias
    /// </summary>
    [Table("AssessmentCriterias")]
    public class AssessmentCriteria
    {
        #region Model Properties

        /// <summary>
        /// Id
        /// <para>Unique identifier for a <seealso cref="AssessmentCriteria"/></para>
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Competency Id
        /// <para>Competency this belongs to</para>
        /// </summary>
        [Required]
        public Guid CompetencyId { get; set; }

        /// <summary>
        /// Assessment Template Id
        /// <para>Template thIs belongs to</para>
        /// </summary>
        public Guid? AssessmentTemplateId { get; set; }

        /// <summary>
        /// Level
        /// <para>Minimum level to hold the defined skill as part of this criteria.</para>
        /// <para>Coupled with <see cref="Text"/></para>
        /// </summary>
        [Required]
        public int Level { get; set; }

        /// <summary>
        /// Text
        /// <para>Supportive text that is displayed when updating the level of the competency.</para>
        /// </summary>
        [StringLength(800)]
        public string Text { get; set; }

        /// <summary>
        /// User message about where comment has been updated.
        /// </summary>
        [Display(Name = "Last Updated")]
        [Required]
        public DateTimeOffset Updated { get; set; }

        /// <summary>
        /// HexColour
        /// <para>Colour the level will be displayed.</para>
        /// </summary>
        public string HexColour { get; set; }

        /// <summary>
        /// Competency nav property
        /// <para>Competency this belongs to.</para>
        /// </summary>
        [ForeignKey("CompetencyId")]
        public Competency Competency { get; set; }

        #endregion

    }
}
