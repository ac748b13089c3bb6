/*
 * Holds one comment on an assessment response and links it, through its foreign key properties, to
 * that response and to the user who wrote it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    /// <summary>
    /// Feedback comment on an assessment response for data warehouse
    /// </summary>
    public class dw_AllocatedAssessmentResponseComment
    {
        /// <summary>
        /// Not database generated, so the caller must supply the Id, and a repeated value fails as
        /// a primary key clash on save.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public string Text { get; set; }

        public DateTime CreateDate { get; set; }

        public bool Public { get; set; }

        public int ResponseId { get; set; } 
        /// <summary>
        /// A Guid, to match the key type of dw_User.Id.
        /// </summary>
        public Guid AuthorId { get; set; }

        [ForeignKey("ResponseId")]
        public virtual dw_AllocatedAssessmentResponse Response { get; set; } 
        [ForeignKey("AuthorId")]
        public virtual dw_User Author { get; set; }
    }
}
