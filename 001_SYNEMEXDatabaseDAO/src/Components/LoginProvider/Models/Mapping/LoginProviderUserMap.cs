/*
 * Maps LoginProviderUser as the link between one login provider and one user, keyed by both ids.
 * Each side is required, and each side lists its links, with optional, length-capped columns.
 */
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Components.LoginProvider.Models.Mapping
{
    /// <summary>
    /// Stores individual login provider connections ids 
    /// for a user account.
    /// </summary>
    public class LoginProviderUserMap : EntityTypeConfiguration<LoginProviderUser>
    {

        /// <summary>
        /// The composite key lets a user link to many providers but to any one provider at most
        /// once.
        /// </summary>
        public LoginProviderUserMap()
        {
            // Primary Key
            this.HasKey(t => new
                                 {
                                     t.LoginProviderId,
                                     t.UserId,
                                 });

            // Related Tables
            this.HasRequired(t => t.LoginProvider)
                .WithMany(t => t.Users)
                .HasForeignKey(t => t.LoginProviderId);

            this.HasRequired(t => t.User)
                .WithMany(t => t.LoginProviders)
                .HasForeignKey(t => t.UserId);


            // Properties
            this.Property(t => t.LastLoginTime)
                .IsOptional();

            // 45 characters fits an IPv6 address in text form, even with an embedded IPv4 part.
            this.Property(t => t.LastIPAddress)
                .IsOptional()
                .HasMaxLength(45);

            this.Property(t => t.LinkageData)
                .IsOptional()
                .HasMaxLength(1000);
        }
    }


}
