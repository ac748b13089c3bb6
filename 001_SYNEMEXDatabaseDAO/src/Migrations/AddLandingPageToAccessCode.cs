/*
 * Up adds a nullable string LandingPage column to dbo.ef_AccessCode; Down drops it.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddLandingPageToAccessCode : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_AccessCode", "LandingPage", c => c.String());
        }
        
        public override void Down()
        {
            // Dropping the column discards any stored landing page values.
            DropColumn("dbo.ef_AccessCode", "LandingPage");
        }
    }
}
