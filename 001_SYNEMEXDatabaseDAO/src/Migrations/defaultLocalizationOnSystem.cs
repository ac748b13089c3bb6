/*
 * Adds a required boolean SystemDefault column to dbo.ef_LocalizationSettings in Up and removes it
 * in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class defaultLocalizationOnSystem : DbMigration
    {
        public override void Up()
        {
            // The table must already exist, created by localizationMyprogress.
            AddColumn("dbo.ef_LocalizationSettings", "SystemDefault", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_LocalizationSettings", "SystemDefault");
        }
    }
}
