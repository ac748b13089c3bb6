/*
 * Stores how one response did on one interaction mapping, under a five-column key. Four of those
 * columns also point to dw_InteractionMapping. DeployedAssessmentId and ResponseId also carry the
 * DeployedAssessment and Response links.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Result of an interaction (question) in a response for data warehouse
    /// </summary>
    public class dw_AllocatedAssessmentResponseInteractionResult
    {
        [Key]
        [Column(Order=0)]
        [Required]
        public int ResponseId { get; set; }

        /// <summary>
        /// DeployedAssessmentId, InteractionId, MappingId and ItemId together make up the Mapping
        /// foreign key. Their relative column order (1 to 4) must follow dw_InteractionMapping's
        /// key order (DeployedAssessmentId, InteractionId, Id, ItemId), because Entity Framework
        /// pairs composite key columns by that order.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [ForeignKey("Mapping")]
        [Required]
        public int DeployedAssessmentId { get; set; }

        [Key]
        [Column(Order = 2)]
        [MaxLength(100)]
        [ForeignKey("Mapping")]
        public string InteractionId { get; set; }

        [Key]
        [Column(Order = 3)]
        [ForeignKey("Mapping")]
        [MaxLength(100)]
        public string MappingId { get; set; }

        [Key]
        [Column(Order = 4)]
        [ForeignKey("Mapping")]
        [MaxLength(100)]
        public string ItemId { get; set; }

        public float Score { get; set; }
        public bool Correct { get; set; }

        /// <summary>
        /// MaxLength with no number maps to the provider's largest string size rather than to a
        /// fixed limit.
        /// </summary>
        [MaxLength]
        public string TextResponse { get; set; }

        [MaxLength(20)]
        public string BaseType { get; set; }

        [ForeignKey("DeployedAssessmentId")]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }
        [ForeignKey("ResponseId")]
        public virtual dw_AllocatedAssessmentResponse Response { get; set; }
        public virtual dw_InteractionMapping Mapping { get; set; }
    }
}
