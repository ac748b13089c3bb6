/*
 * Describes one item of a deployed assessment, placed in a section with an Order value and linked
 * to its interactions and to the item results of each response.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Item definition for data warehouse
    /// </summary>
    public class dw_Item
    {
        public int DeployedAssessmentId { get; set; }

        [MaxLength(100)]
        public string Id { get; set; }

        [MaxLength(500)]
        public string Title { get; set; }

        /// <summary>
        /// Required makes the column non-nullable, so an item cannot be saved without a section.
        /// The length of 100 matches dw_Section.Id.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string SectionId { get; set; }
        public int Order { get; set; }

        public virtual dw_Section Section { get; set; }

        public virtual ICollection<dw_Interaction> Interactions { get; set; }
        public virtual ICollection<dw_AllocatedAssessmentResponseItemResult> ResponseItemResults { get; set; }
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }
    }
}
