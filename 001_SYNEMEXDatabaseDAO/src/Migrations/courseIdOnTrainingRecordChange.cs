/*
 * Adds a CourseId Guid column to ef_TrainingRecordChange and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class courseIdOnTrainingRecordChange : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so rows written before this migration hold null.
            AddColumn("dbo.ef_TrainingRecordChange", "CourseId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_TrainingRecordChange", "CourseId");
        }
    }
}
