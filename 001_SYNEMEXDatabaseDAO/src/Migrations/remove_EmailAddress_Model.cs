/*
 * Deletes the ef_EmailAddress table in Up and rebuilds it empty in Down. Up drops the foreign key
 * to ef_UserProfile and the ProfileId index before dropping the table. Down replays those steps in
 * reverse order: it creates the table, then the index, then the foreign key.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class remove_EmailAddress_Model : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.ef_EmailAddress", "ProfileId", "dbo.ef_UserProfile");
            DropIndex("dbo.ef_EmailAddress", new[] { "ProfileId" });
            DropTable("dbo.ef_EmailAddress");
        }
        
        public override void Down()
        {
            // The rebuilt table has the columns left by add_EmailAddressMap plus UserId,
            // ProfileId, EmailType, IsPrimary and IsVerified. Rows deleted by Up are not restored.
            CreateTable(
                "dbo.ef_EmailAddress",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Email = c.String(nullable: false, maxLength: 100),
                        UserId = c.Guid(),
                        ProfileId = c.Guid(nullable: false),
                        EmailType = c.Int(nullable: false),
                        IsPrimary = c.Boolean(nullable: false),
                        IsVerified = c.Boolean(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        LastModified = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                        DeletedOn = c.DateTime(),
                        DeletedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateIndex("dbo.ef_EmailAddress", "ProfileId");
            // Each ProfileId must match an ef_UserProfile Id.
            AddForeignKey("dbo.ef_EmailAddress", "ProfileId", "dbo.ef_UserProfile", "Id");
        }
    }
}
