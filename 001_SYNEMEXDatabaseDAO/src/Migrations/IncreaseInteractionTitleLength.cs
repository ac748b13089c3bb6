/*
 * Raises the limit on interaction titles from 100 to 500 characters while keeping them required,
 * and Down lowers it back.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IncreaseInteractionTitleLength : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Interaction", "Title", c => c.String(nullable: false, maxLength: 500));
        }
        
        public override void Down()
        {
            // Titles already longer than 100 characters may stop this step from applying.
            AlterColumn("dbo.ef_Interaction", "Title", c => c.String(nullable: false, maxLength: 100));
        }
    }
}
