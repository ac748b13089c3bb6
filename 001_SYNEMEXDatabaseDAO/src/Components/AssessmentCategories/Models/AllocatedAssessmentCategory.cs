/*
 * Links a category to an allocated assessment by its integer id, under a Guid key that the
 * database generates.
 */
using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.AssessmentCategories.Models
{
    public class AllocatedAssessmentCategory
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public Guid Id { get; set; }

        public Guid CategoryId { get; set; }
        /// <summary>
        /// The string must match the CategoryId property name; renaming one without the other
        /// breaks the link between the navigation property and its key column.
        /// </summary>
        [ForeignKey("CategoryId")]
        public virtual Category Category { get; set; }

        public int AllocatedAssesmentId { get; set; }
    }
}
