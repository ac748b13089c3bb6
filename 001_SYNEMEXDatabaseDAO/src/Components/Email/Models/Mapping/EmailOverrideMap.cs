/*
 * Entity Framework 6 fluent configuration for EmailOverride: a database-generated Id key,
 * OverrideName limited to 255 characters, an optional link to a provider and a required link to an
 * organisation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class EmailOverrideMap : EntityTypeConfiguration<EmailOverride>
    {
        public EmailOverrideMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.OverrideName)
                .HasMaxLength(255);

            // The database assigns Id on insert, so its value is known only after the row is
            // saved.
            this.Property(a => a.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Relationships
            this.HasOptional(t => t.Provider)
                .WithMany(t => t.Overrides)
                .HasForeignKey(t => t.ProviderId);

            // Each override must have an OrganisationId, and the organisation's EmailOverrides
            // collection is the other side of this link.
            this.HasRequired(t => t.Organisation)
                .WithMany(t => t.EmailOverrides)
                .HasForeignKey(t => t.OrganisationId);

            this.Property(a => a.Id)
               .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
