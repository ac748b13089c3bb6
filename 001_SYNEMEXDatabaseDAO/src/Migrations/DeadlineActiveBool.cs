/*
 * Adds a required Active flag to ef_DeadlineExtension, with the default giving existing rows
 * false; Down drops the column.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DeadlineActiveBool : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_DeadlineExtension", "Active", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_DeadlineExtension", "Active");
        }
    }
}
