/*
 * Adds nullable CreatedOn and LastModified date columns to dbo.Assessments, so rows that already
 * exist hold null in both.
 */
namespace SYNEMEX.JALNEBEX.CompetencyAssessment.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AutoDateFieds : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Assessments", "CreatedOn", c => c.DateTime());
            AddColumn("dbo.Assessments", "LastModified", c => c.DateTime());
        }
        
        public override void Down()
        {
            // The columns are dropped in the reverse of the order Up added them.
            DropColumn("dbo.Assessments", "LastModified");
            DropColumn("dbo.Assessments", "CreatedOn");
        }
    }
}
