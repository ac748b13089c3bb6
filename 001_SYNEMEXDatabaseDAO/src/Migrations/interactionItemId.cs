/*
 * Swaps the QuestionId and ResponseId string columns of dbo.ef_CompletionTarget for ItemId,
 * InteractionId and MappingId, and reverses the swap on rollback.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class interactionItemId : DbMigration
    {
        public override void Up()
        {
            // ItemId allows up to 100 characters; the other two new columns keep the 64-character
            // limit.
            AddColumn("dbo.ef_CompletionTarget", "ItemId", c => c.String(maxLength: 100));
            AddColumn("dbo.ef_CompletionTarget", "InteractionId", c => c.String(maxLength: 64));
            AddColumn("dbo.ef_CompletionTarget", "MappingId", c => c.String(maxLength: 64));
            // The dropped values are not copied into the new columns first.
            DropColumn("dbo.ef_CompletionTarget", "QuestionId");
            DropColumn("dbo.ef_CompletionTarget", "ResponseId");
        }
        
        public override void Down()
        {
            // Rollback re-adds the old columns empty, with their 64-character limit, before
            // dropping the new ones and their values.
            AddColumn("dbo.ef_CompletionTarget", "ResponseId", c => c.String(maxLength: 64));
            AddColumn("dbo.ef_CompletionTarget", "QuestionId", c => c.String(maxLength: 64));
            DropColumn("dbo.ef_CompletionTarget", "MappingId");
            DropColumn("dbo.ef_CompletionTarget", "InteractionId");
            DropColumn("dbo.ef_CompletionTarget", "ItemId");
        }
    }
}
