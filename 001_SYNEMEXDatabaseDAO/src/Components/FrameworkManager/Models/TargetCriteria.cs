using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    ///     Class for Target Criteria.
    /// </summary>
    [Table("TargetCriterias")]
    public class TargetCriteria
    {
        /// <summary>
        ///     Gets or sets ID.
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        ///     Gets or sets competency ID.
        /// </summary>
        [Required]
        public Guid CompetencyId { get; set; }

        /// <summary>
        ///     Gets or sets object Id.
        /// </summary>
        public Guid? ObjectId { get; set; }

        /// <summary>
        ///     Gets or sets target.
        /// </summary>
        [Required]
        public int Target { get; set; }

        /// <summary>
        ///     Gets or sets date updated.
        /// </summary>
        [Required]
        [Display(Name = "Last Updated")]
        public DateTimeOffset Updated { get; set; }

        /// <summary>
        ///     Gets or sets competency.
        /// </summary>
        [ForeignKey("CompetencyId")]
        public Competency Competency { get; set; }
    }
}
