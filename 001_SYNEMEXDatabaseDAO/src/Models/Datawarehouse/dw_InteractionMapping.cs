/*
 * Defines a scored mapping within an interaction, keyed by deployed assessment, interaction, its
 * own id and item. Three of its key columns point to the owning interaction. Response interaction
 * results refer back to it through Results.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Mapping of response interaction to its assessment for data warehouse
    /// </summary>
    public class dw_InteractionMapping
    {
        /// <summary>
        /// Also used as the foreign key of DeployedAssessment, so one column serves both links.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [Required]
        [ForeignKey("Interaction")]
        public int DeployedAssessmentId { get; set; }

        [Key]
        [Column(Order = 1)]
        [MaxLength(100)]
        [ForeignKey("Interaction")]
        public string InteractionId { get; set; }

        /// <summary>
        /// The only key column that is not part of the Interaction foreign key, so several mappings
        /// can exist under one interaction.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [MaxLength(100)]
        public string Id { get; set; }

        [Key]
        [Column(Order=3)]
        [ForeignKey("Interaction")]
        [MaxLength(100)]
        public string ItemId { get; set; }

        public float Score { get; set; }
        public bool Correct { get; set; }

        public virtual ICollection<dw_InteractionChoiceInteractionMapping> ChoiceMapping { get; set; } 

        public virtual ICollection<dw_AllocatedAssessmentResponseInteractionResult> Results { get; set; } 

        [ForeignKey("DeployedAssessmentId")]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }

        public virtual dw_Interaction Interaction { get; set; }
    }

}
