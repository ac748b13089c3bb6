/*
 * Entity Framework configuration for TriggeredEmailHistory. Each row is keyed by email, user and
 * correlation data together, and is tied to one required user and one required triggered email.
 */
using SYNEMEX.Database.DAO.Models.Users;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.Email.Models.Mapping
{

    public class TriggeredEmailHistoryMap : EntityTypeConfiguration<TriggeredEmailHistory>
    {
        public TriggeredEmailHistoryMap()
        {
            // With this composite key, a user can hold several history rows for the same email
            // only if their CorrelationData values differ.
            HasKey(a => new
            {
                a.TriggeredEmailId,
                a.UserId,
                a.CorrelationData
            });

            HasRequired(a => a.User)
                .WithMany(a => a.TriggeredEmailHistories)
                .HasForeignKey(a => a.UserId);

            HasRequired(a => a.TriggeredEmail)
                .WithMany(a => a.History)
                .HasForeignKey(a => a.TriggeredEmailId);

        }
    }
}
