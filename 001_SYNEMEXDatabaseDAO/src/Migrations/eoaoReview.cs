/*
 * Entity Framework migration that adds a required Boolean Review column to
 * ef_EndOfAssessmentOption; Down removes the column and its values.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class eoaoReview : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_EndOfAssessmentOption", "Review", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_EndOfAssessmentOption", "Review");
        }
    }
}
