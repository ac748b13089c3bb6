/*
 * Widens dbo.ef_Interaction.QuestionId from 50 to 64 characters on upgrade and narrows it back on
 * downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class IncreaseColInteractionQuestionId : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_Interaction", "QuestionId", c => c.String(maxLength: 64));
        }
        
        public override void Down()
        {
            // Narrowing can fail if any stored value is longer than 50 characters.
            AlterColumn("dbo.ef_Interaction", "QuestionId", c => c.String(maxLength: 50));
        }
    }
}
