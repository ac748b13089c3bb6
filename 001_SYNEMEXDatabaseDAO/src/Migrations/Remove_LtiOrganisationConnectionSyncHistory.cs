/*
 * Schema migration that removes the per-organisation LTI sync history table. Entity Framework runs
 * Up when applying this step and Down when reverting past it. Down restores only the table's
 * shape. Rows deleted by Up are not restored.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Remove_LtiOrganisationConnectionSyncHistory : DbMigration
    {
        public override void Up()
        {
            // All history rows are discarded here, so a later rollback yields an empty table.
            DropTable("dbo.ef_LtiOrganisationConnectionSyncHistory");
        }
        
        public override void Down()
        {
            // Only Id is keyed and database-generated; the six job-count columns are required
            // ints, while status, completion, job id and audit columns are nullable.
            CreateTable(
                "dbo.ef_LtiOrganisationConnectionSyncHistory",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        OrganisationId = c.Guid(nullable: false),
                        ExpectedLtiSyncJobCount = c.Int(nullable: false),
                        ActualLtiSyncJobCount = c.Int(nullable: false),
                        SuccessfulLtiSyncJobCount = c.Int(nullable: false),
                        ErroredLtiSyncJobCount = c.Int(nullable: false),
                        NotConfiguredLtiSyncJobCount = c.Int(nullable: false),
                        UnknownLtiSyncJobCount = c.Int(nullable: false),
                        CompletionStatus = c.String(),
                        CompletionTime = c.DateTime(),
                        SyncJobSystemId = c.Guid(),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        LastModifiedOn = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
    }
}
