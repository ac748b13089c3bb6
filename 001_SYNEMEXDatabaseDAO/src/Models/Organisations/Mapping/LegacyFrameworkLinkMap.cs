/*
 * Keys LegacyFrameworkLink on Id, OrganisationId and FrameworkId together; no part is marked as
 * generated by the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class LegacyFrameworkLinkMap : EntityTypeConfiguration<LegacyFrameworkLink>
    {
        public LegacyFrameworkLinkMap()
        {
            // Primary Key
            this.HasKey(t => new { t.Id, t.OrganisationId, t.FrameworkId });
        }
    }
}
