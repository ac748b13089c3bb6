/*
 * Entity for one interaction inside an item of a deployed assessment, identified by three key
 * columns together, with its choices and mappings hanging off it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    public class dw_Interaction
    {
        /// <summary>
        /// Column Order fixes the key sequence as DeployedAssessmentId, Id, ItemId, and dependent
        /// rows must reference it in that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [Required]
        [ForeignKey("Item")]
        public int DeployedAssessmentId { get; set; }

        [Key]
        [Column(Order = 1)]
        [Required]
        [MaxLength(100)]
        public string Id { get; set; }

        /// <summary>
        /// Both DeployedAssessmentId and ItemId name Item as their foreign key, so the pair forms
        /// the composite key into dw_Item.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [MaxLength(100)]
        [Required]
        [ForeignKey("Item")]
        public string ItemId { get; set; }

        [MaxLength(255)]
        public string Type { get; set; }

        [MaxLength(255)]
        public string SubType { get; set; }

        [MaxLength(100)]
        public string SecondaryInteractionId { get; set; }

        public int Order { get; set; }

        public string Prompt { get; set; }
            
        public int MaxChoices { get; set; }

        public int MinChoices { get; set; }

        public int ExpectedLinex { get; set; }

        public float NormalMaximum { get; set; }

        public bool Adaptive { get; set; }

        public bool TimeDependent { get; set; }

        /// <summary>
        /// A null Shuffle means no setting was stored, which is kept apart from false.
        /// </summary>
        public bool? Shuffle { get; set; }

        [MaxLength(50)]
        public string Format { get; set; }

        public virtual dw_Item Item { get; set; }

        public virtual ICollection<dw_InteractionMapping> Mappings { get; set; }

        [ForeignKey("DeployedAssessmentId")]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }

        public virtual ICollection<dw_InteractionChoice> Choices { get; set; }
    }
}
