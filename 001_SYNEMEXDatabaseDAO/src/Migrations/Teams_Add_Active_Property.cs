/*
 * Adds a non-null Active flag to Teams, and its default of false fills existing rows. Down drops
 * the column.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Teams_Add_Active_Property : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Teams", "Active", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Teams", "Active");
        }
    }
}
