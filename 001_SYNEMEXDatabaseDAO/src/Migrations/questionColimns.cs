/*
 * Entity Framework migration that adds nullable string columns QuestionPrompt and QuestionAnswer
 * to ef_ProgressTarget, and removes both on rollback.
 */
using System;
using System.Data.Entity.Migrations;

namespace SYNEMEX.Database.DAO.Migrations
{
    public partial class questionColimns : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ef_ProgressTarget", "QuestionPrompt", c => c.String());
            AddColumn("dbo.ef_ProgressTarget", "QuestionAnswer", c => c.String());
        }
        
        public override void Down()
        {
            // The columns are dropped in the reverse of the order Up added them.
            DropColumn("dbo.ef_ProgressTarget", "QuestionAnswer");
            DropColumn("dbo.ef_ProgressTarget", "QuestionPrompt");
        }
    }
}
