/*
 * Tells Entity Framework how aspnet_Membership maps to its table: its key, column lengths and
 * types, and its links to an application and to exactly one user.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Users.Mapping
{
    /// <summary>
    /// Maps aspnet_Membership onto the existing ASP.NET membership table of that name (no "ef_" prefix).
    /// </summary>
    public class aspnet_MembershipMap : EntityTypeConfiguration<aspnet_Membership>
    {
        public aspnet_MembershipMap()
        {
            this.HasKey(t => t.UserId);
            // The key is not generated by the database, because UserId is also the foreign key of
            // the one-to-one link to aspnet_Users set up below. The caller must supply a value
            // that matches an existing user.
            this.Property(t => t.UserId).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            this.Property(t => t.Password).IsRequired().HasMaxLength(128);
            this.Property(t => t.PasswordSalt).IsRequired().HasMaxLength(128);
            this.Property(t => t.MobilePIN).HasMaxLength(16);
            this.Property(t => t.Email).HasMaxLength(256);
            this.Property(t => t.LoweredEmail).HasMaxLength(256);
            this.Property(t => t.PasswordQuestion).HasMaxLength(256);
            this.Property(t => t.PasswordAnswer).HasMaxLength(128);
            // ntext has no length, so Comment gets a column type and no HasMaxLength.
            this.Property(t => t.Comment).HasColumnType("ntext");
            // Many membership rows per application, joined on ApplicationId.
            this.HasRequired(t => t.aspnet_Applications).WithMany(t => t.aspnet_Membership).HasForeignKey(d => d.ApplicationId);
            // One-to-one: each membership row needs a user, while a user may have none. Entity
            // Framework joins the two on the shared key UserId.
            this.HasRequired(t => t.aspnet_Users).WithOptional(t => t.aspnet_Membership);
            this.ToTable("aspnet_Membership");
        }
    }
}
