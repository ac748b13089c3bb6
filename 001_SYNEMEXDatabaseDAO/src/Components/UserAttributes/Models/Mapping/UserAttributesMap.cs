/*
 * Entity Framework mapping for UserAttributes that ties each row to one user, with that user's
 * rows reachable through its Attributes collection.
 */
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.UserAttributes.Models.Mapping
{
    public class UserAttributesMap: EntityTypeConfiguration<UserAttributes>
    {
        public UserAttributesMap()
        {
            // The composite key lets a user hold at most one row per attribute.
            HasKey(t => new { t.AttributeId, t.UserId });
            HasRequired(t => t.User)
                .WithMany(t => t.Attributes)
                .HasForeignKey(t => t.UserId);
        }
    }
}
