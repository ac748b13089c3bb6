/*
 * Entity Framework 6 configuration for EmailProvider: a database-generated Id key and a required
 * link to an organisation, whose EmailProviders collection lists its providers.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class EmailProviderMap : EntityTypeConfiguration<EmailProvider>
    {
        public EmailProviderMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // The database assigns Id when a provider row is inserted.
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Relationships
            this.HasRequired(t => t.Organisation)
                .WithMany(t => t.EmailProviders)
                .HasForeignKey(t => t.OrganisationId);
        }
    }
}
