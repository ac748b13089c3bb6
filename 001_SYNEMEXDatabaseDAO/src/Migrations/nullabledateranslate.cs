/*
 * Makes ProcessedDate in dbo.ef_TranslatedResponse nullable in Up and restores NOT NULL in Down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class nullabledateranslate : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_TranslatedResponse", "ProcessedDate", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Fails if any row holds NULL at that point.
            AlterColumn("dbo.ef_TranslatedResponse", "ProcessedDate", c => c.DateTime(nullable: false));
        }
    }
}
