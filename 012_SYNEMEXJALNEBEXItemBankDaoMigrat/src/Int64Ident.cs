/*
 * Rebuilds ItemVersion.Id as a 64-bit identity primary key. Down makes no changes.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Int64Ident : DbMigration
    {
        public override void Up()
        {
            // http://stackoverflow.com/questions/8732670/cannot-drop-clustered-index-item-id-it-is-being-used-for-referential-integrity
            try
            {
                // Any exception from this step is swallowed, so the primary key drop below still
                // runs.
                DropIndex("dbo.ItemVersion", new string[] { "Id" });
            }
            catch (Exception e)
            {
                // ok
            }
            DropPrimaryKey("dbo.ItemVersion");
            // Existing Id values are discarded, and the new identity column numbers the rows
            // afresh.
            DropColumn("dbo.ItemVersion", "Id");
            AddColumn("dbo.ItemVersion", "Id", c => c.Long(nullable: false, identity: true));
            AddPrimaryKey("dbo.ItemVersion", "Id");
        }
        
        public override void Down()
        {
        }
    }
}
