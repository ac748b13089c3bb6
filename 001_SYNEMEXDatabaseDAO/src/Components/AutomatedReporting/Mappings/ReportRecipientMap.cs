/*
 * Entity Framework configuration for ReportRecipient, which sets Id as its primary key and nothing
 * else.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Components.AutomatedReporting.Models;

namespace SYNEMEX.Database.DAO.Components.AutomatedReporting.Mappings
{
    public class ReportRecipientMap : EntityTypeConfiguration<ReportRecipient>
    {
        public ReportRecipientMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // With Identity, Entity Framework does not send Id on insert but reads the
            // database-made value back afterwards.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
