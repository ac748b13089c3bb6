/*
 * Entity for one choice of an interaction, keyed by four columns. DeployedAssessmentId,
 * InteractionId and ItemId, at key orders 0, 1 and 3, also form the composite foreign key to
 * dw_Interaction, matching that table's key orders 0, 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    public class dw_InteractionChoice
    {
        [Key]
        [Column(Order = 0)]
        [ForeignKey("Interaction")]
        [Required]
        public int DeployedAssessmentId { get; set; }

        [Key]
        [ForeignKey("Interaction")]
        [Column(Order = 1)]
        [MaxLength(100)]
        [Required]
        public string InteractionId { get; set; }
        
        /// <summary>
        /// Id sits at key order 2, so a choice Id has to be unique only within one interaction.
        /// </summary>
        [MaxLength(100)]
        [Column(Order = 2)]
        [Required]
        [Key]
        public string Id { get; set; }

        [MaxLength(100)]
        [Column(Order = 3)]
        [Key]
        [ForeignKey("Interaction")]
        [Required]
        public string ItemId { get; set; }

        public int GroupId { get; set; }

        public string Text { get; set; }

        public int Order { get; set; }

        public bool? Fixed { get; set; }

        public Nullable<Guid> AuthoringId { get; set; }

        public virtual ICollection<dw_InteractionChoiceInteractionMapping> ChoiceMapping { get; set; } 

        /// <summary>
        /// DeployedAssessmentId doubles as the foreign key to dw_AllocatedAssessment.
        /// </summary>
        [ForeignKey("DeployedAssessmentId")]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }

        public virtual dw_Interaction Interaction { get; set; }
    }
}
