/*
 * Describes one part of a deployed assessment and the sections within it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Assessment part for data warehouse
    /// </summary>
    public class dw_Part
    {
        /// <summary>
        /// Together with Id this forms a composite key, so the same part Id can recur in different
        /// deployed assessments but not twice in one.
        /// </summary>
        [Key]
        [Column(Order=0)]
        public int DeployedAssessmentId { get; set; }

        [Key]
        [Column(Order=1)]
        [MaxLength(100)]
        public string Id { get; set; }

        public virtual ICollection<dw_Section> Sections { get; set; }

        [ForeignKey("DeployedAssessmentId")]
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }
    }
}
