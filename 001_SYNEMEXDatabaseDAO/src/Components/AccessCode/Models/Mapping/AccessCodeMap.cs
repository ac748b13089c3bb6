/*
 * Entity Framework fluent configuration for access codes and the join rows that link them to
 * users. UserAccessCodeMap makes each join row depend on exactly one access code and one user.
 * AccessCodeMap leaves the organisation and structure links optional.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.Database.DAO.Components.AccessCode.Models.Mapping
{
    public class UserAccessCodeMap : EntityTypeConfiguration<UserAccessCode>
    {
        public UserAccessCodeMap()
        {
            // Composit primary key
            this.HasKey(t => new { t.Id, t.UserId, t.AccessCodeId });

            // Setup Db generating specification
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);


            // Map fk/pk relations
            this.HasRequired(t => t.AccessCode)
                .WithMany(t => t.LinkedUsers)
                .HasForeignKey(t => t.AccessCodeId);
            this.HasRequired(t => t.User)
                .WithMany(t => t.AccessCodes)
                .HasForeignKey(t => t.UserId);
        }
    }
    public class AccessCodeMap : EntityTypeConfiguration<AccessCode>
    {
        public AccessCodeMap()
        {
            // An access code is identified by Id alone, unlike the join rows, whose key spans Id,
            // UserId and AccessCodeId.
            this.HasKey(t => new { t.Id });

            // Setup Db generating specification
            this.Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // The link is optional, so LinkedOrganisationId may be null. An organisation reaches
            // its codes through its AccessCodes collection.
            this.HasOptional(t => t.LinkedOrganisation)
                .WithMany(t => t.AccessCodes)
                .HasForeignKey(t => t.LinkedOrganisationId);
            this.HasOptional(t => t.LinkedStructure)
                .WithMany(t => t.AccessCodes)
                .HasForeignKey(t => t.LinkedStructureId);
        }
    }
}
