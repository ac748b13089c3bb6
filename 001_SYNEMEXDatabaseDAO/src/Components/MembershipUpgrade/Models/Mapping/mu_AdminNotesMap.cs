/*
 * mu_AdminNotesMap maps mu_AdminNotes to dbo.mu_AdminNotes with a database-generated Id. There is
 * no HasKey call, so EF's Id naming convention supplies the key.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MembershipUpgrade.Models.Mapping
{
    public class mu_AdminNotesMap : EntityTypeConfiguration<mu_AdminNotes>
    {
        public mu_AdminNotesMap()
        {
            // Table & Column Mappings
            this.ToTable("mu_AdminNotes", "dbo");

            // Identity
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
