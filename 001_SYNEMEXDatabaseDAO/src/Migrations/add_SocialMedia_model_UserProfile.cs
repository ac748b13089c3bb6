/*
 * Creates the ef_SocialMedia table, storing links that belong to a user profile, and Down removes
 * it with its key and index.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class add_SocialMedia_model_UserProfile : DbMigration
    {
        public override void Up()
        {
            // With identity: true on a Guid, SQL Server fills Id itself on insert; Link is
            // required and capped at 500 characters, while the created and modified audit columns
            // stay nullable.
            CreateTable(
                "dbo.ef_SocialMedia",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        UserProfileId = c.Guid(nullable: false),
                        Link = c.String(nullable: false, maxLength: 500),
                        SiteId = c.Guid(nullable: false),
                        CreatedDate = c.DateTime(),
                        CreatedBy = c.Guid(),
                        ModifiedDate = c.DateTime(),
                        ModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_UserProfile", t => t.UserProfileId)
                .Index(t => t.UserProfileId);
        }
        
        public override void Down()
        {
            // The foreign key and index are dropped before the table, the reverse of Up.
            DropForeignKey("dbo.ef_SocialMedia", "UserProfileId", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_SocialMedia", new[] { "UserProfileId" });
            DropTable("dbo.ef_SocialMedia");
        }
    }
}
