/*
 * Entity Framework configuration for ActionPlan. Id is the key and the database generates it on
 * insert. Text is a required column of at most 150 characters.
 */
namespace SYNEMEX.Database.DAO
{
    using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
    using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

    public class ActionPlanMap : EntityTypeConfiguration<ActionPlan>
    {
        public ActionPlanMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.Text)
                .HasMaxLength(150)
                .IsRequired();
            // Properties
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
        }
    }
}
