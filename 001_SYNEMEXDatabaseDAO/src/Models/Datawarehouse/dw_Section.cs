/*
 * Describes one section of a deployed assessment. Each section belongs to a part, can be nested
 * under a parent section, and holds its items.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Section definition for data warehouse
    /// </summary>
    public class dw_Section
    {
        public int DeployedAssessmentId { get; set; }

        [MaxLength(100)]
        public string Id { get; set; }

        [Required]
        public string PartId { get; set; }
        /// <summary>
        /// A nullable string, so a top-level section leaves it null.
        /// </summary>
        public string ParentSectionId { get; set; }

        public virtual dw_Section ParentSection { get; set; }

        /// <summary>
        /// Pairs ChildSections with ParentSection so the self-reference is a single relationship,
        /// with each section listed under its parent.
        /// </summary>
        [InverseProperty("ParentSection")]
        public virtual ICollection<dw_Section> ChildSections { get; set; }
        public virtual ICollection<dw_Item> Items { get; set; }
        public virtual dw_Part Part { get; set; }
        public virtual dw_AllocatedAssessment DeployedAssessment { get; set; }
    }
}
