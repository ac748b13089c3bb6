/*
 * Configures ActivityUser with a database-generated Id key and a required link to a user through
 * UserId.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.Activities.Models.Mapping
{
    public class ActivityUserMap : EntityTypeConfiguration<ActivityUser>
    {
        /// <summary>
        /// Only the user link is mapped here. ActivityId and the other optional ids get no explicit
        /// relation in this constructor.
        /// </summary>
        public ActivityUserMap()
        {
            // Primary Key
            HasKey(t => new { t.Id });

            // Setup Db generating specification
            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Map fk/pk relations

            // ActivityUser to User[1..*]
            HasRequired(t => t.User)
                .WithMany(t => t.ActivityUser)
                .HasForeignKey(t => t.UserId);
        }
    }
}
