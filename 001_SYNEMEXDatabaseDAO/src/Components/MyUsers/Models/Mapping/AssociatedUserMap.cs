/*
 * Configures Entity Framework for AssociatedUser: Id is a database-generated identity key, each
 * row must belong to a user profile through UserProfileId and is listed in its AssociatedUsers,
 * and AssociatedUserId must be set.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class AssociatedUserMap : EntityTypeConfiguration<AssociatedUser>
    {
        /// <summary>
        /// The key is written as an anonymous type with one member, which Entity Framework treats
        /// as a single-column key on Id.
        /// </summary>
        public AssociatedUserMap()
            : base()
        {
            // Primary Key
            this.HasKey(t => new { t.Id });

            // Identity Key
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Relationships
            this.HasRequired(t => t.UserProfile)
                .WithMany(profile => profile.AssociatedUsers)
                .HasForeignKey(prof => prof.UserProfileId);


            // Properties
            this.Property(t => t.AssociatedUserId).IsRequired();

           

        }
    }
}
