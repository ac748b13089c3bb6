/*
 * Registers Id as the primary key for mu_Mandatory, with the value produced by the database as an
 * identity rather than assigned by the application before saving.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_MandatoryMap : EntityTypeConfiguration<mu_Mandatory>
    {
        public mu_MandatoryMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
