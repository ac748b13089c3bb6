/*
 * Makes ef_Structure.RootId nullable in Up and required again in Down, and rebuilds its index
 * around each change.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class VLEStructureRootOptional : DbMigration
    {
        public override void Up()
        {
            // The RootId index is dropped first because SQL Server will not alter a column that an
            // index depends on; it is recreated afterwards.
            DropIndex("dbo.ef_Structure", new[] { "RootId" });
            AlterColumn("dbo.ef_Structure", "RootId", c => c.Guid());
            CreateIndex("dbo.ef_Structure", "RootId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.ef_Structure", new[] { "RootId" });
            AlterColumn("dbo.ef_Structure", "RootId", c => c.Guid(nullable: false));
            CreateIndex("dbo.ef_Structure", "RootId");
        }
    }
}
