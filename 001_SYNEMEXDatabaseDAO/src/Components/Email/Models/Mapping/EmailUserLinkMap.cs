/*
 * Maps EmailUserLink for Entity Framework 6 with Id as its primary key, filled in by the database
 * on insert; no relationships are set here.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class EmailUserLinkMap : EntityTypeConfiguration<EmailUserLink>
    {
        public EmailUserLinkMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
