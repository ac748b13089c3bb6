/*
 * Adds a required Boolean AutoComplete column to dbo.Tasks, and Down drops it again along with any
 * stored values.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class autocompleteTask : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Tasks", "AutoComplete", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Tasks", "AutoComplete");
        }
    }
}
