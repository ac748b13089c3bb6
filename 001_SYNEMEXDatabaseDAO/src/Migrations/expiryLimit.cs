/*
 * Adds a required ExpiryLimit boolean to dbo.cour_course; the nulablecourseex migration later
 * alters it to nullable.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class expiryLimit : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.cour_course", "ExpiryLimit", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.cour_course", "ExpiryLimit");
        }
    }
}
