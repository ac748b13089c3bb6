/*
 * Widens the optional Question text on completion targets from 256 to 500 characters, and Down
 * narrows it to 256 again.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IncreaseQuestionTitleLengthCompletionTargets : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_CompletionTarget", "Question", c => c.String(maxLength: 500));
        }
        
        public override void Down()
        {
            // Existing questions over 256 characters may stop this step from applying.
            AlterColumn("dbo.ef_CompletionTarget", "Question", c => c.String(maxLength: 256));
        }
    }
}
