/*
 * Maps Organisation: an identity key, length limits on its text columns, and four optional links,
 * two of which point back to Organisation itself to form a parent-child hierarchy and a shared
 * root.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

using SYNEMEX.Database.DAO.Components.Organisations.Models;
using SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping;
using SYNEMEX.Database.DAO.Models.Users;

namespace SYNEMEX.Database.DAO.Models.Organisations.Mapping
{
    public class OrganisationMap : EntityTypeConfiguration<Organisation>
    {
        public OrganisationMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            Property(t => t.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Properties
            Property(t => t.Name).HasMaxLength(256);
            // Description has no length limit and is stored as an ntext column.
            Property(t => t.Description).IsMaxLength().HasColumnType("ntext");
            Property(t => t.Email).HasMaxLength(255);
            Property(t => t.LogoPath).HasMaxLength(500);

            // Associations
            HasOptional(t => t.GroupType).WithMany(t => t.Groups).HasForeignKey(t => t.GroupTypeId);
            // ParentId and RootId are nullable; a null ParentId gives an organisation with no
            // parent, and Tree collects every organisation whose RootId points here.
            HasOptional(t => t.Parent).WithMany(t => t.Children).HasForeignKey(t => t.ParentId);
            HasOptional(t => t.Root).WithMany(t => t.Tree).HasForeignKey(t => t.RootId);
            // BillingUserId is nullable, and the user side lists these organisations in
            // OrganisationsIAmTheBillingUser.
            HasOptional(t => t.BillingUser).WithMany(t => t.OrganisationsIAmTheBillingUser).HasForeignKey(t => t.BillingUserId);
        }
    }
}
