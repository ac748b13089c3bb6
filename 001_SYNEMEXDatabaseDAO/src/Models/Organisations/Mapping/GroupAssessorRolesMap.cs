/*
 * Keys GroupAssessorRoles on OrganisationId then Id, and caps UserPrincipal at 201 characters; no
 * key part is marked as generated by the database.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class GroupAssessorRolesMap : EntityTypeConfiguration<GroupAssessorRoles>
    {
        public GroupAssessorRolesMap()
        {
            // Primary Key
            this.HasKey(t => new { t.OrganisationId, t.Id });

            // Properties
            this.Property(t => t.UserPrincipal).HasMaxLength(201);
        }
    }
}
