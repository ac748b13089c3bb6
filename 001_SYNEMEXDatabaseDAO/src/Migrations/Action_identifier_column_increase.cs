/*
 * Widens ef_QbQuestionAction.QuestionIdentifier from 50 to 100 non-Unicode characters, and narrows
 * it back to 50 on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Action_identifier_column_increase : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_QbQuestionAction", "QuestionIdentifier", c => c.String(maxLength: 100, unicode: false));
        }
        
        public override void Down()
        {
            // Narrowing fails if any stored identifier is longer than 50 characters.
            AlterColumn("dbo.ef_QbQuestionAction", "QuestionIdentifier", c => c.String(maxLength: 50, unicode: false));
        }
    }
}
