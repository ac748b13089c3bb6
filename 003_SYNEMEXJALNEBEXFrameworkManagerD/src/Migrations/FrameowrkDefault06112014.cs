/*
 * Creates the FrameworkDefaults table on upgrade, and Down drops it again with all of its rows.
 */
namespace SYNEMEX.JALNEBEX.FrameworkManager.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FrameowrkDefault06112014 : DbMigration
    {
        public override void Up()
        {
            // The Id is a GUID that the database generates itself (identity: true), so inserts
            // need not supply one, and Filter is capped at 800 characters.
            CreateTable(
                "dbo.FrameworkDefaults",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        MaxChildDepth = c.Int(nullable: false),
                        Filter = c.String(maxLength: 800),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        public override void Down()
        {
            DropTable("dbo.FrameworkDefaults");
        }
    }
}
