/*
 * Entity Framework configuration for MembershipStatus, which sets Id as its key and nothing more.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.MyUsers;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class MembershipStatusMap : EntityTypeConfiguration<MembershipStatus>
    {
        public MembershipStatusMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Identity, so inserts leave Id to the database, which returns the new value to the
            // entity.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
