/*
 * Creates the ef_EmailAddress table, holding addresses that belong to a user profile, and Down
 * removes it again; Entity Framework runs Up when migrating forward and Down when rolling back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_EmailAddress_Model : DbMigration
    {
        public override void Up()
        {
            // Id has no database default, so each insert must supply its Guid; ProfileId is a
            // required int foreign key to ef_UserProfile and is indexed.
            CreateTable(
                "dbo.ef_EmailAddress",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Email = c.String(),
                        UserId = c.Guid(),
                        SiteId = c.Guid(nullable: false),
                        ProfileId = c.Int(nullable: false),
                        IsPrimary = c.Boolean(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_UserProfile", t => t.ProfileId)
                .Index(t => t.ProfileId);
        }
        
        public override void Down()
        {
            // Runs in the reverse order of Up, so the key and index go before their table.
            DropForeignKey("dbo.ef_EmailAddress", "ProfileId", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_EmailAddress", new[] { "ProfileId" });
            DropTable("dbo.ef_EmailAddress");
        }
    }
}
