using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// One group of answer choices in a question of a deployed assessment. Its key is the
    /// assessment, the question, the group number and the item together, so two groups of the same
    /// question must have different Ids.
    /// </summary>
    public class dw_InteractionChoiceGroup
    {
        /// <summary>
        /// Part of the Primary Key. This, the InteractionId AND the ItemId form a Unique FK to a single Interaction 
        /// </summary>
        [ForeignKey("Interaction")]
        [Key, Column(Order = 0)]
        [Required]
        public int DeployedAssessmentId { get; set; }

        /// <summary>
        /// Part of the Primary Key. This, the DeployedAssessmentId AND the ItemId form a Unique FK to a single Interaction 
        /// </summary>
        [ForeignKey("Interaction")]
        [MaxLength(100)]
        [Key, Column(Order = 1)]
        public string InteractionId { get; set; }

        /// <summary>
        /// Part of the Primary Key. This is the Identity Field for a single Group
        /// </summary>
        [Key, Column(Order = 2)]
        public int Id { get; set; }

        /// <summary>
        /// Part of the Primary Key. This, the DeployedAssessmentId AND the InteractionId form a Unique FK to a single Interaction 
        /// </summary>
        [ForeignKey("Interaction")]
        [MaxLength(100)]
        [Key, Column(Order = 3)]
        public string ItemId { get; set; }

        /// <summary>
        /// Holds the choices that belong to this group.
        /// </summary>
        public virtual ICollection<dw_InteractionChoice> Choices { get; set; }

        /// <summary>
        /// DeployedAssessmentId is shared by this link and by the Interaction link, so changing it
        /// moves the group to another assessment and another question at once.
        /// </summary>
        [ForeignKey("DeployedAssessmentId")]
        [Required]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }
        /// <summary>
        /// Found through DeployedAssessmentId together with InteractionId and ItemId.
        /// </summary>
        public virtual dw_Interaction Interaction { get; set; }
    }
}
