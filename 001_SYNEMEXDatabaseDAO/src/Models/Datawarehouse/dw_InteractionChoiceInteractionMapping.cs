/*
 * Entity linking one interaction choice to one interaction mapping; apart from requiring ItemId,
 * it declares no key, foreign-key or column attributes of its own.
 */
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    public class dw_InteractionChoiceInteractionMapping
    {
        public int DeployedAssessmentId { get; set; }

        [MaxLength(100)]
        public string InteractionId { get; set; }

        [Required]
        public string ItemId { get; set; }

        public string ChoiceId { get; set; }

        public string MappingId { get; set; }

        public virtual dw_InteractionChoice Choice { get; set; }

        public virtual dw_InteractionMapping Mapping { get; set; }
    }
}
