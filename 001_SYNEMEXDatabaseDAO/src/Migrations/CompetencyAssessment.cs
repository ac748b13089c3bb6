/*
 * Renames the assignee table to an email-recipient table and creates a competency assessment table
 * keyed by a Guid; Down reverses both steps in the opposite order.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class CompetencyAssessment : DbMigration
    {
        public override void Up()
        {
            RenameTable(name: "dbo.ef_MinicexAssignee", newName: "ef_EmailRecipient");
            // Only ProfileId, AssessorId and TypeId are required; PermitId, ApprovingTrainerId and
            // the four dates may be null, and no foreign keys are declared.
            CreateTable(
                "dbo.ef_CompetencyAssessment",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        ProfileId = c.Guid(nullable: false),
                        AssessorId = c.Guid(nullable: false),
                        PermitId = c.Guid(),
                        ApprovingTrainerId = c.Guid(),
                        TypeId = c.Int(nullable: false),
                        DateCreated = c.DateTime(),
                        DateCompleted = c.DateTime(),
                        DateSubmitted = c.DateTime(),
                        DateApproved = c.DateTime(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.ef_CompetencyAssessment");
            // Runs after the drop, undoing Up's steps in reverse order.
            RenameTable(name: "dbo.ef_EmailRecipient", newName: "ef_MinicexAssignee");
        }
    }
}
