/*
 * Links each ef_OrganisationUser row to the ef_UserProfile row with the same Id through an indexed
 * foreign key, and Down removes both.
 */
namespace SYNEMEX.Database.DAO.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class Add_UserProfile_To_OrganisationUser : DbMigration {
        public override void Up() {
            CreateIndex("dbo.ef_OrganisationUser", "Id");
            AddForeignKey("dbo.ef_OrganisationUser", "Id", "dbo.ef_UserProfile", "Id");
        }
        
        public override void Down() {
            // Undoes Up in reverse order, dropping the key before its index.
            DropForeignKey("dbo.ef_OrganisationUser", "Id", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_OrganisationUser", new[] { "Id" });
        }
    }
}
