/*
 * Sets up the Entity Framework mapping for sync history rows: Id is the primary key, and the
 * database generates its value on insert. All other columns follow Entity Framework conventions.
 */
using SYNEMEX.Database.DAO.Models.MyUsers;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class LtiOrganisationConnectionSyncHistoryMap : EntityTypeConfiguration<LtiOrganisationConnectionSyncHistory>
    {
        public LtiOrganisationConnectionSyncHistoryMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // With the Identity option, Entity Framework leaves Id out of the INSERT and reads
            // back the value the database generated.
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
