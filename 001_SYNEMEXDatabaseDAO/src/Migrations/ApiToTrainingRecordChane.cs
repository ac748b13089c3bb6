/*
 * Adds a Boolean Api column to ef_TrainingRecordChange and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ApiToTrainingRecordChane : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so older rows hold null rather than false.
            AddColumn("dbo.ef_TrainingRecordChange", "Api", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_TrainingRecordChange", "Api");
        }
    }
}
