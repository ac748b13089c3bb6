/*
 * Entity Framework configuration for UserProfile: a database-generated Id key and a length limit
 * for each of its text columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.MyUsers.Models.Mapping
{
    public class UserProfileMap : EntityTypeConfiguration<UserProfile>
    {
        public UserProfileMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            // Identity: the database creates Id on insert.
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            this.Property(t => t.AuthenticatedUserName).HasMaxLength(20);
            // Names and company allow 100 characters each.
            this.Property(t => t.FirstName).HasMaxLength(100);
            this.Property(t => t.LastName).HasMaxLength(100);
            this.Property(t => t.CompanyName).HasMaxLength(100);
            // GeneralNotes allows 100 characters but ComplainingNotes only 20, like
            // AuthenticatedUserName.
            this.Property(t => t.GeneralNotes).HasMaxLength(100);
            this.Property(t => t.ComplainingNotes).HasMaxLength(20);
            // AvatarUrl allows the longest value here, 500 characters.
            this.Property(t => t.AvatarUrl).HasMaxLength(500);
        }
    }
}
