/*
 * Keys MentorAccountSettings on a database-generated Id and ties each row to an Organisation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Rules.Models.Mapping
{
    public class MentorAccountSettingsMap : EntityTypeConfiguration<MentorAccountSettings>
    {
        public MentorAccountSettingsMap()
        {
            HasKey(t => t.Id);
            
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Each row must name an organisation through OrgId, and
            // Organisation.MentorAccountSettings lists the rows, so one organisation can have
            // many.
            HasRequired(t => t.Org).WithMany(t => t.MentorAccountSettings).HasForeignKey(t => t.OrgId);
        }
    }
}
