/*
 * Adds a nullable AllowApiUpdate boolean to dbo.cour_course on upgrade and drops it again on
 * downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AllowApiUpdateColumn : DbMigration
    {
        public override void Up()
        {
            // The column is left nullable, so existing rows need no value.
            AddColumn("dbo.cour_course", "AllowApiUpdate", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.cour_course", "AllowApiUpdate");
        }
    }
}
