/*
 * Adds a required Boolean Active column to ef_CompletionTarget; Down drops it again, discarding
 * any stored flags.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TargetActive : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_CompletionTarget", "Active", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_CompletionTarget", "Active");
        }
    }
}
