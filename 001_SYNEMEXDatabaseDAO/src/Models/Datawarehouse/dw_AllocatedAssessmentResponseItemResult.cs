/*
 * Stores how one response did on one item, keyed by deployed assessment, response and item id.
 * DeployedAssessmentId and ItemId also form the foreign key to the item.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Item (question) result in an assessment response for data warehouse
    /// </summary>
    public class dw_AllocatedAssessmentResponseItemResult
    {
        /// <summary>
        /// Order 0 puts this column first in the key, ahead of ItemId. That is the order in which
        /// Entity Framework pairs the two Item foreign key columns with the Item key.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [Required]
        [ForeignKey("Item")]
        public int DeployedAssessmentId { get; set; }

        [Key]
        [Column(Order = 1)]
        [Required]
        public int ResponseId { get; set; }

        [Key]
        [Required]
        [Column(Order=2)]
        [MaxLength(100)]
        [ForeignKey("Item")]
        public string ItemId { get; set; }

        public float Score { get; set; }
        public string Duration { get; set; }
        public int NumAttempts { get; set; }
        public int CompletionStatus { get; set; }

        [ForeignKey("DeployedAssessmentId")]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }
        [ForeignKey("ResponseId")]
        public virtual dw_AllocatedAssessmentResponse Response { get; set; }
        public virtual dw_Item Item { get; set; }
    }
}
