/*
 * Creates the ef_EmailLog table, keyed by a Guid Id, holding a log type number, a linked log Guid,
 * a creation time and a verified flag; Down drops the whole table.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class EmailLogTypeModel : DbMigration
    {
        public override void Up()
        {
            // Because the Guid key has identity: true, the server generates Id when an insert
            // leaves it out.
            CreateTable(
                "dbo.ef_EmailLog",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        LogType = c.Int(nullable: false),
                        LogId = c.Guid(nullable: false),
                        CreateDate = c.DateTime(nullable: false),
                        Verified = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_EmailLog");
        }
    }
}
