/*
 * Adds a required integer OrganisationId column to dbo.ef_AssessmentSchedule on upgrade, and on
 * downgrade drops that column along with whatever values it holds.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class addOrgIdtoSchedule : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_AssessmentSchedule", "OrganisationId", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_AssessmentSchedule", "OrganisationId");
        }
    }
}
