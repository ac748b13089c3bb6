/*
 * Declares Id as the key of mu_PersonalDetails and configures it as an identity column, meaning
 * the database, not the calling code, supplies the value on insert.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_PersonalDetailsMap : EntityTypeConfiguration<mu_PersonalDetails>
    {
        public mu_PersonalDetailsMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
