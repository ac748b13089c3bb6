using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    /// Class for Thresholds.
    /// </summary>
    [Table("Thresholds")]
    public class Threshold
    {
        /// <summary>
        /// Gets or sets ID.
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets competency ID.
        /// </summary>
        [Required]
        public Guid CompetencyId { get; set; }

        /// <summary>
        /// Gets or sets low.
        /// </summary>
        [Required]
        public int Low { get; set; }

        /// <summary>
        /// Gets or sets high.
        /// </summary>
        [Required]
        public int High { get; set; }

        /// <summary>
        /// Gets or sets competency.
        /// </summary>
        [ForeignKey("CompetencyId")]
        public Competency Competency { get; set; }
    }
}
