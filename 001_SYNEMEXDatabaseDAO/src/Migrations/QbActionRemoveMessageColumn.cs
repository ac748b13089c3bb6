/*
 * Drops the Message column from ef_QbQuestionAction.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class QbActionRemoveMessageColumn : DbMigration
    {
        public override void Up()
        {
            DropColumn("dbo.ef_QbQuestionAction", "Message");
        }
        
        public override void Down()
        {
            // Rollback brings the column back as an unbounded nullable string, but not the values
            // it held.
            AddColumn("dbo.ef_QbQuestionAction", "Message", c => c.String());
        }
    }
}
