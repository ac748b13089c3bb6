/*
 * Makes QuestionId and ResponseId of ef_CompletionTarget optional, keeping their 64 character
 * limit; Down makes them required again in reverse order.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class removerequired2 : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.ef_CompletionTarget", "QuestionId", c => c.String(maxLength: 64));
            AlterColumn("dbo.ef_CompletionTarget", "ResponseId", c => c.String(maxLength: 64));
        }
        
        public override void Down()
        {
            // This alter fails while any row still holds null in these columns.
            AlterColumn("dbo.ef_CompletionTarget", "ResponseId", c => c.String(nullable: false, maxLength: 64));
            AlterColumn("dbo.ef_CompletionTarget", "QuestionId", c => c.String(nullable: false, maxLength: 64));
        }
    }
}
