/*
 * Creates the dbo.ef_EmailAddress table, with a Guid Id key, a required address of up to 100
 * characters and an optional, indexed ProfileId linking to dbo.ef_UserProfile; Down removes the
 * table again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class readd_EmailAddress_Model : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.ef_EmailAddress",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Value = c.String(nullable: false, maxLength: 100),
                        ProfileId = c.Guid(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ef_UserProfile", t => t.ProfileId)
                .Index(t => t.ProfileId);
        }
        
        public override void Down()
        {
            // Removes the foreign key, then the index, then the table, which undoes Up's steps in
            // reverse order.
            DropForeignKey("dbo.ef_EmailAddress", "ProfileId", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_EmailAddress", new[] { "ProfileId" });
            DropTable("dbo.ef_EmailAddress");
        }
    }
}
