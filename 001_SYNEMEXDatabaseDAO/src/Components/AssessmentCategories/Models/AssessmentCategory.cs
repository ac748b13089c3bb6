/*
 * Links a category to an assessment template by integer id, with a database-generated Guid key and
 * a virtual Category navigation bound to CategoryId through the ForeignKey attribute.
 */
using SYNEMEX.Database.DAO.Components.AssessmentCategories.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.AssessmentCategories.Models
{
    public class AssessmentCategory
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public Guid Id { get; set; }

        public Guid CategoryId { get; set; }
        [ForeignKey("CategoryId")]
        public virtual Category Category { get; set; }

        public int AssessmentTemplateId { get; set; }

    }
}
