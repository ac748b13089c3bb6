/*
 * Adds a CreatedBy Guid column to ef_TrainingRecordChange and drops it again on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class createdbyTrainingRecordchange : DbMigration
    {
        public override void Up()
        {
            // The column is nullable, so existing change rows get null for it.
            AddColumn("dbo.ef_TrainingRecordChange", "CreatedBy", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_TrainingRecordChange", "CreatedBy");
        }
    }
}
