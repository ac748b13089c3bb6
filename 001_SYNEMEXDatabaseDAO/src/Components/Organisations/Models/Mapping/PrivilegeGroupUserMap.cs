/*
 * Entity Framework mapping for PrivilegeGroupUser, a link row with a database-generated key that
 * must reference one privilege, one user and one group.
 */
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;



namespace SYNEMEX.Database.DAO.Components.Organisations.Models.Mapping {
    public class PrivilegeGroupUserMap : EntityTypeConfiguration<PrivilegeGroupUser> {
        public PrivilegeGroupUserMap() {
            this.HasKey( t => t.Id );
            // The database assigns Id on insert, so new rows need no Id set beforehand.
            this.Property( t => t.Id ).HasDatabaseGeneratedOption( DatabaseGeneratedOption.Identity );
            this.HasRequired( t => t.Privilege ).WithMany( t => t.Users ).HasForeignKey( t => t.PrivilageId );
            this.HasRequired( t => t.User ).WithMany( t => t.Privilages ).HasForeignKey( t => t.UserId );
            // Users and groups both reach these link rows through their Privilages collections.
            this.HasRequired( t => t.Group ).WithMany( t => t.Privilages ).HasForeignKey( t => t.GroupId );
        }
    }
}
