/*
 * Maps EmailTemplate for Entity Framework 6 with a database-generated Id key and a nullable OrgId
 * column.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models.Mappings
{
    public class EmailTemplateMap : EntityTypeConfiguration<EmailTemplate>
    {
        public EmailTemplateMap()
        {
            // Primary Key
            this.HasKey(e => e.Id);

            this.Property(e => e.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // OrgId may be null, so a template row can be saved without an OrgId.
            this.Property(e => e.OrgId)
                .IsOptional();
        }
    }
}
