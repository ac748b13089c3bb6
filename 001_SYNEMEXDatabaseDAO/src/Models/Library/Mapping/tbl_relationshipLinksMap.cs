/*
 * Maps tbl_relationshipLinks to its table with a database-generated id key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Library.Mapping
{
    public class tbl_relationshipLinksMap : EntityTypeConfiguration<tbl_relationshipLinks>
    {
        public tbl_relationshipLinksMap()
        {
            // Primary Key; the table's default (newsequentialid) fills it on insert.
            this.HasKey(t => t.id);
            // Because of Identity, Entity Framework leaves id out of the INSERT and reads the
            // generated value back into the entity.
            this.Property(t => t.id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Table
            this.ToTable("tbl_relationshipLinks");
        }
    }
}
