/*
 * Entity Framework entity for a comment in the data warehouse, tied to one blog post and one
 * author user through its two foreign-key properties.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse
{
    public class dw_BlogPostComment
    {
        /// <summary>
        /// The database does not generate this key, so every inserted comment must set Id itself.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime UpdateDate { get; set; }

        public string Text { get; set; }

        public int BlogPostId { get; set; }

        public Guid AuthorId { get; set; }

        [ForeignKey("BlogPostId")]
        public virtual dw_BlogPost BlogPost { get; set; }

        [ForeignKey("AuthorId")]
        public virtual dw_User Author { get; set; }
    }
}
