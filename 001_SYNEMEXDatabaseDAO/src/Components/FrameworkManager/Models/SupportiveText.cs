using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    /// Class for Supportive Texts.
    /// </summary>
    [Table("SupportiveTexts")]
    public class SupportiveText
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
        /// Gets or sets level.
        /// </summary>
        [Required]
        public int Level { get; set; }

        /// <summary>
        /// Gets or sets text.
        /// </summary>
        [StringLength(800)]
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets date updated.
        /// </summary>
        [Required]
        [Display(Name = "Last Updated")]
        public DateTimeOffset Updated { get; set; }

        /// <summary>
        /// Gets or sets competency.
        /// </summary>
        [ForeignKey("CompetencyId")]
        public Competency Competency { get; set; }
    }
}
