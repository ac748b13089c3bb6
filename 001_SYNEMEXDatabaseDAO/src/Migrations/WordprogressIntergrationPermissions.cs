/*
 * Creates the ef_WordpressIntergrationPermission table and drops it on rollback; the table has a
 * primary key only, with no foreign keys or other indexes.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class WordprogressIntergrationPermissions : DbMigration
    {
        public override void Up()
        {
            // Id is a database-generated Guid key, separate from the required Guid string column
            // of up to 255 characters; Entity and EntityAction are required and capped at 50,
            // Token is an optional unbounded string, and among the audit columns only the creating
            // user and creation time are required.
            CreateTable(
                "dbo.ef_WordpressIntergrationPermission",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        Guid = c.String(nullable: false, maxLength: 255),
                        Token = c.String(),
                        Entity = c.String(nullable: false, maxLength: 50),
                        EntityAction = c.String(nullable: false, maxLength: 50),
                        EntityGuid = c.Guid(nullable: false),
                        CreatingApplicationUserGuid = c.Guid(nullable: false),
                        CreatedTimestamp = c.DateTime(nullable: false),
                        LastUpdatedTimestamp = c.DateTime(),
                        LastUpdatingApplicationUserGuid = c.Guid(),
                        EntityTimestamp = c.DateTime(),
                        EntityLastUpdatingApplicationUserGuid = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards every stored permission row.
            DropTable("dbo.ef_WordpressIntergrationPermission");
        }
    }
}
