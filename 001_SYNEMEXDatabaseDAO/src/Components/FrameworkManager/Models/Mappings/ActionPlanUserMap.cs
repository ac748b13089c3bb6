/*
 * Configures ActionPlanUser for Entity Framework with a key made of Id and UserId and a required
 * text of at most 150 characters. It also sets two required links: one to a Competency through
 * CompetencyId, and one to a user whose ActionPlan collection lists the entries.
 */
using SYNEMEX.Database.DAO.Models.Users;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models.Mappings
{
    public class ActionPlanUserMap : EntityTypeConfiguration<ActionPlanUser>
    {
        public ActionPlanUserMap()
        {
            // Primary Key
            HasKey(t => new { t.Id, t.UserId });

            Property(t => t.Text)
                .HasMaxLength(150)
                .IsRequired();

            // Table & Column Mappings
            Property(t => t.Id)
               .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Relationships
            HasRequired(t => t.Competency)
               .WithMany(t => t.ActionPlanUsers)
               .HasForeignKey(a => a.CompetencyId);

            // UserId serves both as part of the key and as the foreign key, so each entry belongs
            // to exactly one user.
            HasRequired(t => t.User)
                        .WithMany(t => t.ActionPlan)
                        .HasForeignKey(t => t.UserId);


        }
    }
}
