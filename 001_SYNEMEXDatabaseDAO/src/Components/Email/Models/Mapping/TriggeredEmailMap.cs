/*
 * Entity Framework configuration for TriggeredEmail. It sets a database-generated Id key, a
 * required owning organisation, an optional email provider, and email text stored as an ntext
 * column.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.Organisations;


namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{
    public class TriggeredEmailMap : EntityTypeConfiguration<TriggeredEmail>
    {
        public TriggeredEmailMap()
        {
            HasKey(a => a.Id);
            HasRequired(a => a.Organisation)
                .WithMany(a => a.TriggeredEmails)
                .HasForeignKey(a => a.OrganisationId);

            // HasOptional lets ProviderId be null, so an email can exist with no provider
            // attached.
            HasOptional(a => a.EmailProvider)
                .WithMany(a => a.TriggeredEmails)
                .HasForeignKey(a => a.ProviderId);

            // ntext is a SQL Server large Unicode text type, so the body is not capped by a column
            // length here.
            Property(a => a.EmailText)
                .HasColumnType("ntext");

            Property(a => a.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
