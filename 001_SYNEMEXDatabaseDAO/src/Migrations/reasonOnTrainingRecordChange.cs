/*
 * Adds a Reason text column to ef_TrainingRecordChange and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class reasonOnTrainingRecordChange : DbMigration
    {
        public override void Up()
        {
            // No length or nullable flag is given, so the column accepts null and existing rows
            // hold null.
            AddColumn("dbo.ef_TrainingRecordChange", "Reason", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_TrainingRecordChange", "Reason");
        }
    }
}
