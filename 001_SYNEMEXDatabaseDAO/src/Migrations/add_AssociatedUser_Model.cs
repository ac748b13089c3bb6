/*
 * Creates the ef_AssociatedUser table, which ties each row to a user profile and carries optional
 * Guid and timestamp fields for who added or removed it and when.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_AssociatedUser_Model : DbMigration
    {
        public override void Up()
        {
            // The foreign key means ef_UserProfile must already exist when Up runs, and each
            // UserProfileId must match an existing profile. The index supports lookups by profile.
            CreateTable(
                "dbo.ef_AssociatedUser",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserProfileId = c.Guid(nullable: false),
                        RemovedBy = c.Guid(),
                        RemovedOn = c.DateTime(),
                        AddedBy = c.Guid(),
                        AddedOn = c.DateTime(),
                        ResponsibleUser = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_UserProfile", t => t.UserProfileId)
                .Index(t => t.UserProfileId);
            
        }
        
        public override void Down()
        {
            // The constraint is dropped first, then the index, then the table, which is the
            // reverse of the order Up created them in.
            DropForeignKey("dbo.ef_AssociatedUser", "UserProfileId", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_AssociatedUser", new[] { "UserProfileId" });
            DropTable("dbo.ef_AssociatedUser");
        }
    }
}
